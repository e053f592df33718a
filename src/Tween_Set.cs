using UnityEngine;

/// <summary>
/// Tween_Set will handle all Iactions related to showing the setting popup mannualy in in the manu screen.
/// </summary>

public class Tween_Set : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and used as the single shared instance; the last instance to wake wins.
	/// </summary>
	public static Tween_Set myScript;
	// This is the panel object
	public GameObject Panel_Store;
	// This is the aplha object
	public GameObject AlphaBG;
	// This is the buton object
	public GameObject Btn_Close;
	// This is the following objects
	public GameObject TextInt;
	public GameObject TextCopy;
	public GameObject Btn_Sound;
	public GameObject Btn_Mg;
	public GameObject Btn_Promo;
	
	void Awake()
	{
		myScript = this;
	}
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	// This method will show the settings screen in the screne by scaling the panel object to normal state
	public void Set_In()
	{
		// Unlike the other screens, this one neither plays a fade nor enables AlphaBG on show, so
		// the caller has to do both if they are needed.
		Invoke("ScaleToOne",FadeMaster._instance.GetTime );
		//Here we are playing the animation for the Buttons by calling follwoing itween code
		iTween.ScaleTo(TextInt.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",0.5+FadeMaster._instance.GetTime,"easetype", iTween.EaseType.easeOutElastic));
		// The two texts begin 0.1 s apart; the sound and Mg buttons then start together at 1.0 s
		// after the fade.
		iTween.ScaleTo(TextCopy.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",0.6+FadeMaster._instance.GetTime,"easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_Sound.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",1.0f+FadeMaster._instance.GetTime,"easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_Mg.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",1.0f+FadeMaster._instance.GetTime,"easetype", iTween.EaseType.easeOutElastic));
		// The close button and the panel settle at 0.8, which differs from the 0.9 used by the
		// store screens.
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",.8f,"y",.8f,"time",0.5f,"delay",1.1f+FadeMaster._instance.GetTime,"easetype", iTween.EaseType.easeOutElastic));
		// The promo button slides on its local y axis to -250 rather than scaling; Set_Out moves
		// it back to -1500.
		iTween.MoveTo(Btn_Promo.gameObject,iTween.Hash("y",-250,"time",0.5,"islocal",true,"delay",1f+FadeMaster._instance.GetTime,"easetype", iTween.EaseType.easeInOutElastic));
	}
	// This method will hide the settings screen in the screne by scaling the panel object to Zero
	public void Set_Out()
	{
		// This portion of code is to play the button sound.
		if(SoundsManager.myScript!=null)
		{
		  SoundsManager.myScript.Sound_Button.GetComponent<AudioSource>().Play();
		}
		// The panel is cleared only after the fade time, while its children shrink straight away.
		Invoke("ScaleToZero",FadeMaster._instance.GetTime );
		//Here we are playing the animation for the Buttons by calling follwoing itween code
		iTween.ScaleTo(TextInt.gameObject,iTween.Hash("x",0,"y",0,"time",0.2f,"delay",0,"easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(TextCopy.gameObject,iTween.Hash("x",0,"y",0,"time",0.2f,"delay",0,"easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_Sound.gameObject,iTween.Hash("x",0,"y",0,"time",0.2f,"delay",0,"easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_Mg.gameObject,iTween.Hash("x",0,"y",0,"time",0.2f,"delay",0,"easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",0,"y",0,"time",0.2f,"delay",0,"easetype", iTween.EaseType.easeOutElastic));
		// Moves the promo button to local y -1500, taking it back off the visible panel.
		iTween.MoveTo(Btn_Promo.gameObject,iTween.Hash("y",-1500,"time",0.2,"islocal",true,"delay",0,"easetype", iTween.EaseType.easeInOutElastic));
	}
	// This method willhelp us to scale the panle object to normal
	void ScaleToOne()
	{
		Panel_Store.transform.localScale = new Vector3(.8f,.8f,.8f);
	}
	// This method willhelp us to scale the panle object to zero
	void ScaleToZero()
	{
		Panel_Store.transform.localScale = Vector3.zero;
	}
}
