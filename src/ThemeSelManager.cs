/*
 * Drives the theme selection screen, where four themes sit on a pivot rotated 75 degrees apart.
 * Start picks the theme from the saved unlocked-level count in bands of ten, then
 * CheckCurrentTheme either opens the theme list or jumps into that theme's levels, and
 * CheckThemeLock enables theme buttons by progress. Next and previous step the current theme
 * between 1 and 4; each change rotates the pivot at once and updates the name, visible button and
 * skybox 0.5 s later, once the rotation has finished. SelectedTheme in PlayerPrefs mirrors
 * CurrentThemeCount after every change.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemeSelManager : MonoBehaviour {
	public static ThemeSelManager myScript;
	public GameObject ThemePivot;
	/// <summary>
	/// Theme number from 1 to 4; array lookups use CurrentThemeCount - 1.
	/// </summary>
	public int CurrentThemeCount;
	public Text Text_ThemeName;
	public GameObject Btn_Next,Btn_Prev;
	public string[] ThemeNames;
	public GameObject[] Btns_ThemeSelect;
	public Material[] ThemeSkyBoxes;
	public GameObject[] ThemeObj;
	public Sprite[] Btn_Theme;
	public Color UnlockedLevelColor;
	// Use this for initialization
	void Awake () 
	{
		myScript = this;
		// Default kept when the saved unlocked-level count is above 40, since none of Start's
		// bands then match.
		CurrentThemeCount = 1;
	}
	void Start () 
	{
		print ("Unlocked Level Count : "+PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels));
		// Bands: up to 10 gives theme 1, 11-20 theme 2, 21-30 theme 3, 31-40 theme 4; e.g. 15
		// unlocked levels selects theme 2.
		if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)<=10){
			CurrentThemeCount=1;
			PlayerPrefs.SetInt(MyGamePrefs.SelectedTheme,CurrentThemeCount);	
			CheckTheme();
			Invoke("SetThemeNames",0.5f);
		}
		else if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)>10 && PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)<=20){
			CurrentThemeCount=2;
			PlayerPrefs.SetInt(MyGamePrefs.SelectedTheme,CurrentThemeCount);
			
			CheckTheme();
			Invoke("SetThemeNames",0.5f);
		}else if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)>20 && PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)<=30){
			CurrentThemeCount=3;
			PlayerPrefs.SetInt(MyGamePrefs.SelectedTheme,CurrentThemeCount);
			
			CheckTheme();
			Invoke("SetThemeNames",0.5f);
		}else if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)>30 && PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)<=40){
			CurrentThemeCount=4;
			PlayerPrefs.SetInt(MyGamePrefs.SelectedTheme,CurrentThemeCount);
			
			CheckTheme();
			Invoke("SetThemeNames",0.5f);

		}
		CheckCurrentTheme ();
		CheckThemeLock ();
	}

	public void CheckCurrentTheme()
	{
		// SelectedLevel 0, which MenuManager sets on every menu load, opens the theme list; any
		// other value goes straight to the levels of the theme matching the unlocked count.
		if (PlayerPrefs.GetInt (MyGamePrefs.SelectedLevel) == 0) {
			Tween_TS.myScript.TS_In();
			Debug.Log("----");
		}else{
			Debug.Log("----Themes");
			if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)<=10){
				CheckTheme();
				ShowLevels();
				ThemeObj[0].GetComponent<Tween_LS1>().LS1_In();
				CurrentThemeCount=1;
				PlayerPrefs.SetInt(MyGamePrefs.SelectedTheme,CurrentThemeCount);
				
				// Themes 1 to 3 all scale Btn_Obj[2]; theme 4 scales Btn_Obj[3].
				iTween.ScaleTo(Tween_TS.myScript.Btn_Obj[2].gameObject,iTween.Hash(
					"x",1,
					"y",1,
					"time",0.25f,
					"delay",0,
					"easetype",iTween.EaseType.easeOutElastic
					));
				
			}
			else if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)>10 && PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)<=20){
				CheckTheme();
				ShowLevels();
				ThemeObj[1].GetComponent<Tween_LS1>().LS1_In();
				
				CurrentThemeCount=2;
				PlayerPrefs.SetInt(MyGamePrefs.SelectedTheme,CurrentThemeCount);
				
				iTween.ScaleTo(Tween_TS.myScript.Btn_Obj[2].gameObject,iTween.Hash(
					"x",1,
					"y",1,
					"time",0.25f,
					"delay",0,
					"easetype",iTween.EaseType.easeOutElastic
					));
				
				
				
			}else if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)>20 && PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)<=30){
				CheckTheme();
				
				ShowLevels();
				ThemeObj[2].GetComponent<Tween_LS1>().LS1_In();
				
				
				CurrentThemeCount=3;
				PlayerPrefs.SetInt(MyGamePrefs.SelectedTheme,CurrentThemeCount);
				
				iTween.ScaleTo(Tween_TS.myScript.Btn_Obj[2].gameObject,iTween.Hash(
					"x",1,
					"y",1,
					"time",0.25f,
					"delay",0,
					"easetype",iTween.EaseType.easeOutElastic
					));
				
				
				
			}else if(PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)>30 && PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)<=40){
				CheckTheme();
				
				ShowLevels();
				ThemeObj[3].GetComponent<Tween_LS1>().LS1_In();
				
				CurrentThemeCount=4;
				PlayerPrefs.SetInt(MyGamePrefs.SelectedTheme,CurrentThemeCount);
				
				iTween.ScaleTo(Tween_TS.myScript.Btn_Obj[3].gameObject,iTween.Hash(
					"x",1,
					"y",1,
					"time",0.25f,
					"delay",0,
					"easetype",iTween.EaseType.easeOutElastic
					));
				
			}
		}
	}
	
	public void CheckThemeLock()
	{
		// Button k is unlocked once more than 10*k levels are unlocked, e.g. 21 levels unlocks
		// buttons 1 and 2; button 0 is never changed here.
		if (PlayerPrefs.GetInt (MyGamePrefs.Unlckd_Levels) > 10) {
			Btns_ThemeSelect[1].GetComponentInChildren<Text>().text="Select";
			Btns_ThemeSelect[1].GetComponent<Image>().sprite = Btn_Theme[1];
			Btns_ThemeSelect[1].GetComponent<Button>().enabled=true;
		} else {
			Btns_ThemeSelect[1].GetComponentInChildren<Text>().text="Locked";
			Btns_ThemeSelect[1].GetComponent<Image>().sprite = Btn_Theme[0];
			Btns_ThemeSelect[1].GetComponent<Button>().enabled=false;
			}

		if (PlayerPrefs.GetInt (MyGamePrefs.Unlckd_Levels) > 20) {
			Btns_ThemeSelect[2].GetComponentInChildren<Text>().text="Select";
			Btns_ThemeSelect[2].GetComponent<Image>().sprite = Btn_Theme[1];
			Btns_ThemeSelect[2].GetComponent<Button>().enabled=true;
		} else {
			Btns_ThemeSelect[2].GetComponentInChildren<Text>().text="Locked";
			Btns_ThemeSelect[2].GetComponent<Image>().sprite = Btn_Theme[0];
			Btns_ThemeSelect[2].GetComponent<Button>().enabled=false;
		}

		if (PlayerPrefs.GetInt (MyGamePrefs.Unlckd_Levels) > 30) {
			Btns_ThemeSelect[3].GetComponentInChildren<Text>().text="Select";
			Btns_ThemeSelect[3].GetComponent<Image>().sprite = Btn_Theme[1];
			Btns_ThemeSelect[3].GetComponent<Button>().enabled=true;
		} else {
			Btns_ThemeSelect[3].GetComponentInChildren<Text>().text="Locked";
			Btns_ThemeSelect[3].GetComponent<Image>().sprite = Btn_Theme[0];
			Btns_ThemeSelect[3].GetComponent<Button>().enabled=false;
		}
	}
	
	
	
	// Update is called once per frame
	void Update () 
	{

	}
	public void MoveToNextTheme()
	{
		// Stays within 1 to 4; at either end the call does nothing.
		if (CurrentThemeCount < 4) {
						CurrentThemeCount++;
						Debug.Log ("----" + CurrentThemeCount);
						PlayerPrefs.SetInt (MyGamePrefs.SelectedTheme, CurrentThemeCount);
						CheckTheme ();
						Invoke ("SetThemeNames", 0.5f);
				}
	}
	public void MoveToPrevTheme()
	{
		if (CurrentThemeCount > 1) {
						CurrentThemeCount--;
						Debug.Log ("----" + CurrentThemeCount);
						PlayerPrefs.SetInt (MyGamePrefs.SelectedTheme, CurrentThemeCount);
						CheckTheme ();
						Invoke ("SetThemeNames", 0.5f);
				}
	}

	
	public void CheckTheme()
	{
		// Target yaw is (CurrentThemeCount - 1) * 75 in local space, e.g. theme 3 turns to 150
		// degrees over 0.5 s.
		iTween.RotateTo(ThemePivot.gameObject,iTween.Hash(
			"y",(CurrentThemeCount-1) * 75,
			"time",0.5,
			"islocal",true,
			"delay",0,
			"easetype",iTween.EaseType.easeInExpo
			)); 

		// The next arrow fades out at theme 4 and the previous arrow at theme 1.
		if(CurrentThemeCount == 4)
		{
			Btn_Next.GetComponent<CanvasGroup>().alpha = 0;
		}else
		{
			Btn_Next.GetComponent<CanvasGroup>().alpha = 1;
		}

		if(CurrentThemeCount == 1)
		{
			Btn_Prev.GetComponent<CanvasGroup>().alpha = 0;
		}else
		{
			Btn_Prev.GetComponent<CanvasGroup>().alpha = 1;
		}
	}

	public void SetThemeNames()
	{
		Text_ThemeName.text=""+ThemeNames[(CurrentThemeCount-1)];
		// Shows only the current theme's select button and applies its skybox; ThemeSkyBoxes is
		// indexed like Btns_ThemeSelect.
		for(int i=0;i<Btns_ThemeSelect.Length;i++)
		{
			if(i==(CurrentThemeCount-1))
			{
				Btns_ThemeSelect[i].gameObject.SetActive(true);
				RenderSettings.skybox=ThemeSkyBoxes[i];
			}else
			{
				Btns_ThemeSelect[i].gameObject.SetActive(false);
			}
		}
	}
	public void ShowLevels()
	{
		// Hides the theme list after 0.6 s, just after the 0.5 s pivot rotation started in
		// CheckTheme.
		Tween_TS.myScript.Invoke ("TS_Out", 0.6f);
	}
	
	public void LoadMenu()
	{
		// Target is set before loading the Loading scene, as in MenuManager.
		LoadingManager.SceneName="Menu";
		Application.LoadLevel("Loading");
	}
	
	public void LoadGame()
	{

	}
}
