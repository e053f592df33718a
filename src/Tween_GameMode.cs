/*
 * Shows and hides Panel_Pack around the FadeMaster fade time. GameMode_In sets the panel to full
 * scale after GetTime seconds, then pops the packs in one after another, with the close button
 * last. GameMode_Out plays the button sound, collapses everything and calls Tween_Menu's Menu_In.
 */
using UnityEngine;

public class Tween_GameMode : MonoBehaviour {
	
	public static Tween_GameMode myScript;
	
	public GameObject Panel_Pack;
	public GameObject AlphaBG;
	public GameObject Btn_Close;
	public GameObject[] Packs;
	

	void Awake (){
	
		myScript=this;
	}


	// Use this for initialization
	void Start ()
	{
	
	}
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void GameMode_In(){
		
		 if(AdsManager.myScript!=null){
                    AdsManager.HideGPlusBtn();
                }
		
		Invoke("ScaleToOne", FadeMaster._instance.GetTime+0);
		for(int i = 0; i < Packs.Length; i++)
		{
			// The float cast keeps the 0.2 s stagger; integer i/5 would give 0 for the first five
			// packs. With GetTime 0.5, pack 0 starts at 1.7 s, pack 1 at 1.9 s and pack 2 at 2.1
			// s.
			iTween.ScaleTo(Packs[i].gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",FadeMaster._instance.GetTime+(1.2)+((float)i/5),"easetype", iTween.EaseType.easeOutElastic));
			
		}	
		
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",1,"y",1, "time",0.5f, "delay",FadeMaster._instance.GetTime+2f,"easetype", iTween.EaseType.easeOutElastic));
		
	}
	
	void ScaleToOne(){
		Panel_Pack.transform.localScale=Vector3.one;
	}
	void ScaleToZero(){
		Panel_Pack.transform.localScale=Vector3.zero;
		
	}
	
	public void GameMode_Out(){
		
		 if(AdsManager.myScript!=null){
                    AdsManager.ShowGPlusBtn();
                }
		
		if(SoundsManager.myScript!=null){
			SoundsManager.myScript.Sound_Button.GetComponent<AudioSource>().Play();
		}
		
		// The panel's own scale drops to zero only after the fade time, while the packs and close
		// button shrink at once.
		Invoke("ScaleToZero",FadeMaster._instance.GetTime);
		
		for(int i = 0; i < Packs.Length; i++)
		{
			iTween.ScaleTo(Packs[i].gameObject,iTween.Hash("x",0,"y",0,"time",0.25f,"delay",0,"easetype", iTween.EaseType.easeOutElastic));
		}	
		
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",0,"y",0, "time",0.25f, "delay",0f,"easetype", iTween.EaseType.easeOutElastic));
		
		// Menu_In runs immediately, so the menu starts coming back while this panel collapses;
		// Tween_Menu.myScript must already be set.
		Tween_Menu.myScript.Menu_In();
	}

}
