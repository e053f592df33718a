/*
 * Shows and hides the levels panel. LS1_In sets Panel_LS1 to full scale after the fade time and
 * pops PanelLevels in 0.5 s after that, with the close button at 1.0 s. It also hides Btn_Sel and,
 * half a second later, has SetScrollPos set the scroll position. LS1_Out plays the button sound
 * and collapses everything after the fade time.
 */
using UnityEngine;

public class Tween_LS1 : MonoBehaviour {
	
	public static Tween_LS1 myScript;
	
	public GameObject Panel_LS1;

	public GameObject PanelLevels;
	public GameObject AlphaBG;
	
	public GameObject Btn_Close;
	public GameObject Btn_Sel;

	public GameObject SetPosObj;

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
	
	public void LS1_In(){
		
		Invoke("ScaleToOne",FadeMaster._instance.GetTime+0);
		iTween.ScaleTo(PanelLevels.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay", 0.5+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutElastic));
		
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",1.0+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutElastic));
		
		Btn_Sel.gameObject.SetActive(false);
		
		// This delay does not add the fade time, unlike the tweens above it.
		Invoke("CallSetPos",0.5f);
		
	}
	
	void ScaleToZero(){
		Panel_LS1.transform.localScale=Vector3.zero;
	}
	void ScaleToOne(){
		Panel_LS1.transform.localScale=Vector3.one;
	}
	
	public void CallSetPos(){
		print("This is");
		SetPosObj.GetComponent<SetScrollPos>().SetPos();
	
	}
	

	public void LS1_Out(){
		
		if(SoundsManager.myScript!=null){
			SoundsManager.myScript.Sound_Button.GetComponent<AudioSource>().Play();
		}
		
		Invoke("ScaleToZero",FadeMaster._instance.GetTime);
		
		iTween.ScaleTo(PanelLevels.gameObject,iTween.Hash("x",0,"y",0,"time",0.2f,"delay",0f+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutElastic));
		
		// A zero-time tween snaps the close button to zero scale once the fade time has passed.
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",0,"y",0,"time",0f,"delay",0+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutElastic));
		
	}

}
