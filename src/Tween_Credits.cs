/*
 * Opens and closes Panel_Pack with matching tweens. Packs_In activates the AlphaBG background,
 * sets its AlphaValue to 0.95 and calls AlphFade, then spins the panel in from 180 degrees while
 * the panel and close button scale to 1. Packs_Out sets AlphaValue to 0 with IsNeedImageFalse on
 * and shrinks both to 0.
 */
using UnityEngine;

public class Tween_Credits : MonoBehaviour {
	
	public static Tween_Credits myScript;
	
	public GameObject Panel_Pack;
	public GameObject AlphaBG;
	public GameObject Btn_Close;
	

	public void Packs_In(){

		AlphaBG.gameObject.SetActive(true);
		AlphaBG.GetComponent<AlphaScript>().AlphaValue=0.95f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse=false;	
		AlphaBG.GetComponent<AlphaScript>().AlphFade();
		

		iTween.RotateFrom(Panel_Pack.gameObject,iTween.Hash("z",180,"time",0.5,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInOutExpo));
		iTween.ScaleTo(Panel_Pack.gameObject,iTween.Hash("x",1,"y",1,"time",0.25f,"delay",0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",1,"y",1,"time",0.25f,"delay",0f,"easetype",iTween.EaseType.easeOutElastic));
	}

	public void Packs_Out(){
		AlphaBG.GetComponent<AlphaScript>().AlphaValue=0.0f;
		AlphaBG.GetComponent<AlphaScript>().IsNeedImageFalse=true;	
		AlphaBG.GetComponent<AlphaScript>().AlphFade();

		// Out also uses RotateFrom, so the panel spins from 180 back to its rest angle while it
		// shrinks.
		iTween.RotateFrom(Panel_Pack.gameObject,iTween.Hash("z",180,"time",0.25,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInOutExpo));
		iTween.ScaleTo(Panel_Pack.gameObject,iTween.Hash("x",0,"y",0,"time",0.25f,"delay",0,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",0,"y",0,"time",0.25f,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
	}

}
