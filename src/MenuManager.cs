/*
 * Runs the main menu: seeds and resets saved preferences on load, fills purchase labels and starts
 * ads and sign-in only when an AdsManager exists, keeps the coin counter and purchase buttons in
 * step with saved progress each frame, and changes scene by setting LoadingManager.SceneName
 * before loading the Loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class MenuManager : MonoBehaviour {
	// Static Vars
	public static MenuManager myScript;

	// Menu Vars
	public int TotalCoins;
	public Text Text_TotalCoins;

	public Text[] InAppTexts;

	public Text Btn_Sign;

	public GameObject[] InAppBtns;

	void Awake()
	{
		myScript = this;

		// Seeds 1000 coins only on the first run; later loads keep the saved total.
		if (!PlayerPrefs.HasKey (MyGamePrefs.TotalCoins)) {
			PlayerPrefs.SetInt (MyGamePrefs.TotalCoins, 1000);
		}

		// Reset on every menu load, so ThemeSelManager.CheckCurrentTheme takes its SelectedLevel
		// == 0 branch after coming from here.
		PlayerPrefs.SetInt (MyGamePrefs.SelectedLevel, 0);
		PlayerPrefs.SetInt (MyGamePrefs.CameFromFace, 1);
	}

	void Start()
	{
		PlayerPrefs.SetInt (MyGamePrefs.SelectedTheme, 1);
		
		if (AdsManager.myScript != null) {
			for(int i=0; i < InAppTexts.Length; i++)
			{
				// Label i shows the string stored under SKU i, or Buy when none is stored;
				// InAppTexts must be no longer than allSkus.
				InAppTexts[i].text = PlayerPrefs.GetString(InAppPurchaseManager.allSkus[i], "Buy");
				
			}
			
			AdsManager.myScript.MenuAd(PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel));

			AdsManager.ShowGPlusBtn();

			Invoke("FirstTimeAuthentication",1f);

			Invoke("CheckSignInDelay",1f);
			
		}
	}

	void FirstTimeAuthentication()
	{
		AdsManager.myScript.GP_Authentication ();
	}

	/// <summary>
	/// Sets the label once from GameConfigs2015.CSignIn, then from 3 s later polls PlayGameServices
	/// every 2 s.
	/// </summary>
	void CheckSignInDelay()
	{
		if (GameConfigs2015.CSignIn == true) {
			Btn_Sign.text = "Sign Out";
		} else {
			Btn_Sign.text = "Sign In";
		}
		
		InvokeRepeating ("CheckSignInText",3f,2f);
	}

	public void CheckSignInText()
	{
		if (PlayGameServices.isSignedIn()) {
			Btn_Sign.text = "Sign Out";
		} else {
			Btn_Sign.text = "Sign In";
		}
	}

	void Update()
	{
		TotalCoins = PlayerPrefs.GetInt (MyGamePrefs.TotalCoins);
		Text_TotalCoins.text = "" + TotalCoins;
		// Button 0 hides at 40 or more unlocked levels, button 1 when Unlckd_Bows equals the exact
		// string shown, button 2 only when both hold.
		if (PlayerPrefs.GetInt (MyGamePrefs.Unlckd_Levels) >= 40) {
			if (InAppBtns [0].gameObject.activeInHierarchy == true) {
				InAppBtns [0].gameObject.SetActive (false); 
			}
		}

		if (PlayerPrefs.GetString (MyGamePrefs.Unlckd_Bows) == "11111") {
			if (InAppBtns [1].gameObject.activeInHierarchy == true) {
				InAppBtns [1].gameObject.SetActive (false); 
			}
		}

		if (PlayerPrefs.GetInt (MyGamePrefs.Unlckd_Levels) >= 40 && PlayerPrefs.GetString (MyGamePrefs.Unlckd_Bows) == "11111") {
			if (InAppBtns [2].gameObject.activeInHierarchy == true) {
				InAppBtns [2].gameObject.SetActive (false); 
			}
		}
	}

	public void Load_ThemeSel(int Mode)
	{
		// Both branches store the mode; only mode 3 targets ThemePraciceScene instead of ThemeSel.
		if (Mode != 3) {
			PlayerPrefs.SetInt (MyGamePrefs.SelectedMode, Mode);
			LoadingManager.SceneName="ThemeSel";
			Application.LoadLevel("Loading");
		} else {
			PlayerPrefs.SetInt (MyGamePrefs.SelectedMode, Mode);
			LoadingManager.SceneName = MyGamePrefs.ThemePraciceScene;
			Application.LoadLevel("Loading");
		}
	}

	public void LoadFaceCapture()
	{
		PlayerPrefs.SetInt (MyGamePrefs.CameFromFace, 1);
		LoadingManager.SceneName="FaceCapture";
		Application.LoadLevel("Loading");
	}
	
}
