/*
 * When Is_Pos1 is set, this object pops to full scale, springs back from a -120 degree z tilt and
 * rises to local y 200 with a random x between -50 and 49. It is then destroyed after 1.5 seconds.
 */
using UnityEngine;

public class TextUPtween : MonoBehaviour {

	
	public bool Is_Pos1;
	public bool Is_Pos2;
	
	
	
	// Use this for initialization
	void Start () {
		
		if(Is_Pos1==true){
			TextUp1Pos();
		}
	
	}
	void Update(){
		
	}
	
	//TextUP
	void TextUp1Pos(){
		iTween.ScaleTo(gameObject, iTween.Hash("x",1,"y",1,"time", 1,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.RotateFrom(gameObject,iTween.Hash("z", -120, "time", 1, "islocal", true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(gameObject,iTween.Hash("x", Random.Range(-50,50), "y", 200, "time", 1, "islocal", true,"delay",0.01,"easetype",iTween.EaseType.linear));
		Destroy(gameObject,1.5f);
	}
}
