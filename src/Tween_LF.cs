/*
 * Drives the level-failed screen and three popup panels. LF_In stops all sounds, plays the fail
 * sound, closes the arrow popup and runs the shared fade when FadeMaster exists. It then staggers
 * the title, panel and buttons in after the fade and reports the failure to AdsManager. Each
 * Show_/Hide_ pair scales one popup up or down and sets Is_HoldAtLF to true or false, so the flag
 * follows the popup last touched.
 */
using UnityEngine;

public class Tween_LF : MonoBehaviour {
	
	public static Tween_LF myScript;
	
	public GameObject Btn_Home;
	public GameObject Btn_Mg;
	public GameObject Btn_Replay;
	public GameObject Panel_LF;
	public GameObject Ttl_LF;
	
	public GameObject AlphaBG;
	
	public GameObject ShareImge;
	
	public GameObject Panel_ArrowVideo;
	public GameObject Panel_TimeVideo;
	public GameObject Panel_CharVideo;

	
	
	/// <summary>
	/// Set true by every Show_ method and false by every Hide_ method; Awake starts it false.
	/// </summary>
	public bool Is_HoldAtLF;
	
	
	void Awake (){
		myScript=this;
		Is_HoldAtLF=false;
	}
	

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void LF_In(){
		
		 if(SoundsManager.myScript!=null){
		 	SoundsManager.myScript.StopAllSounds();
		 	SoundsManager.myScript.Sound_LF.GetComponent<AudioSource>().Play();
		 }
		// Closing the arrow popup here also clears Is_HoldAtLF before the screen comes in.
		Hide_ArrowVidoe();
		AlphaBG.gameObject.SetActive(true);
		// The fade only runs if FadeMaster exists; without it the delays below add no fade time.
		float fadeTime = FadeMaster._instance ? FadeMaster._instance.GetTime : 0f;
		if(FadeMaster._instance)
		FadeMaster._instance.DoFadings();
		
		
		iTween.ScaleTo(Btn_Home.gameObject,iTween.Hash("x",1.0f,"y",1.0f,"time",0.5,"islocal",true,"delay",0.55f+fadeTime,"easetype",iTween.EaseType.easeOutCirc));
		iTween.ScaleTo(Btn_Mg.gameObject,iTween.Hash("x",1.0f,"y",1.0f,"time",0.5,"islocal",true,"delay",0.65+fadeTime,"easetype",iTween.EaseType.easeOutCirc));
		
		// Btn_Replay keeps pulsing in a ping-pong loop that starts once the fade time has passed.
		iTween.PunchScale(Btn_Replay.gameObject,iTween.Hash("x",0.07,"time",0.3f,"delay",fadeTime,"easetype",iTween.EaseType.easeOutCubic,"looptype",iTween.LoopType.pingPong));
		
		iTween.ScaleTo(Panel_LF.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",0.5+fadeTime,"easetype",iTween.EaseType.easeOutElastic));
		
		// Entry order after the fade: title at 0.4 s, panel at 0.5 s, home at 0.55 s and the menu
		// button at 0.65 s.
		iTween.ScaleTo(Ttl_LF.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",0.4f+fadeTime,"easetype",iTween.EaseType.easeOutElastic));
		
		if(ShareImge!=null){
			// ShareImge is optional, and unlike the others its delay does not add the fade time.
			iTween.ScaleTo(ShareImge.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",0.25f,"easetype",iTween.EaseType.easeOutElastic));
		}
		
		if(AdsManager.myScript!=null)
        { 
            AdsManager.myScript.LevelFailAd(PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel));
        }
	}
	
	public void Show_ArrowVidoe(){
		
		AlphaBG.gameObject.SetActive(true);
		iTween.ScaleTo(Panel_ArrowVideo.gameObject ,iTween.Hash("x",1,"y",1, "time",1f, "delay",0 , "easetype",iTween.EaseType.easeOutElastic));
		Is_HoldAtLF=true;
	}
	
	public void Hide_ArrowVidoe(){
		// Every Hide_ method keeps AlphaBG active; in this class only HideAlphaBG deactivates it.
		AlphaBG.gameObject.SetActive(true);		
		iTween.ScaleTo(Panel_ArrowVideo.gameObject ,iTween.Hash("x",0,"y",0, "time",0.2f, "delay",0 , "easetype",iTween.EaseType.easeOutElastic));
		Is_HoldAtLF=false;
	}
	
	
	public void Show_TimeVideo(){
		
		AlphaBG.gameObject.SetActive(true);
		iTween.ScaleTo(Panel_TimeVideo.gameObject ,iTween.Hash("x",1,"y",1, "time",1f, "delay",0 , "easetype",iTween.EaseType.easeOutElastic));
		Is_HoldAtLF=true;
	}
	
	public void Hide_TimeVideo(){
		AlphaBG.gameObject.SetActive(true);
		iTween.ScaleTo(Panel_TimeVideo.gameObject ,iTween.Hash("x",0,"y",0, "time",0.2f, "delay",0 , "easetype",iTween.EaseType.easeOutElastic));
		Is_HoldAtLF=false;
	}
	
	public void Show_CharVideo(){
		
		AlphaBG.gameObject.SetActive(true);
		iTween.ScaleTo(Panel_CharVideo.gameObject ,iTween.Hash("x",1,"y",1, "time",1f, "delay",0 , "easetype",iTween.EaseType.easeOutElastic));
		Is_HoldAtLF=true;
	}
	
	public void Hide_CharVideo(){
		
		AlphaBG.gameObject.SetActive(true);
		iTween.ScaleTo(Panel_CharVideo.gameObject ,iTween.Hash("x",0,"y",0, "time",0.2f, "delay",0 , "easetype",iTween.EaseType.easeOutElastic));
		Is_HoldAtLF=false;
	}
	
	public void HideAlphaBG(){
		
		print("reached");
		AlphaBG.gameObject.SetActive(false);
	}
	
}
