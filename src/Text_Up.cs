/*
 * Shows floating "+N" popups. TextUp reuses this object's own GUIText: it moves it to the source's
 * position, makes it opaque, then fades it out over a second while easing it upward. The clone
 * methods instead instantiate a template at a world point converted to viewport coordinates,
 * setting only its text and font size.
 */
using UnityEngine;

public class Text_Up : MonoBehaviour {

	public static Text_Up myScript;
	
	public GameObject MainText;
	public GameObject MainText2;
	
	public GameObject Clone;
	public GameObject Clone2;
	
	
	// Use this for initialization
	void Awake () {
		myScript=this;
		
	}
	
	void Start () {
	}
	
	void OnEnable(){
		
	}
	
	void Update () {
	
 
	}

	public void TextUp(GUIText Text_Source,int Number_ToShow){
 		if(Text_Source!=null)
 		{
    		        transform.position = new Vector3(Text_Source.transform.localPosition.x,Text_Source.transform.localPosition.y,50);
                    // The zero-time fade resets alpha to 1 first, so a repeated call restarts from
                    // fully opaque instead of wherever the last fade stopped.
                    iTween.FadeTo(gameObject, iTween.Hash("alpha",1,"time",0,"delay",0,"easetype",iTween.EaseType.linear));
                    GetComponent<GUIText>().text="+" + Number_ToShow.ToString();
                    iTween.FadeTo(gameObject, iTween.Hash("alpha",0,"time",1,"delay",0.1,"easetype",iTween.EaseType.linear));
                    // The target y is read from the position just set, so the text rises 0.055
                    // above the source's y.
                    iTween.MoveTo(gameObject,iTween.Hash("y", transform.localPosition.y+0.055f, "time", 1, "islocal", true,"delay",0.01,"easetype",iTween.EaseType.easeOutSine));
					print("Text_Up");
 			}
	}
	
	/// <summary>
	/// Spawns a "+1" copy of MainText at the viewport point of a world position. Number_ToShow is
	/// not used; the text is always "+1".
	/// </summary>
	public void TextUpClone(GUIText Text_Source,int Number_ToShow,Vector3 Pos){
		if(Text_Source!=null){
			Clone=Instantiate(MainText,Camera.main.WorldToViewportPoint(Pos),Quaternion.identity)as GameObject;
			Clone.gameObject.SetActive(true);
			Clone.GetComponent<GUIText>().text="+1";
			// Integer division ties size to screen width: a 1050-pixel-wide screen gives size 30.
			Clone.GetComponent<GUIText>().fontSize=Screen.width/35;
		}
	}
	
	/// <summary>
	/// Same as TextUpClone but copies MainText2 into Clone2; Number_ToShow is likewise ignored and
	/// the text is "+1".
	/// </summary>
	public void TextUpClone2(GUIText Text_Source,int Number_ToShow,Vector3 Pos){
		if(Text_Source!=null){
			Clone2=Instantiate(MainText2,Camera.main.WorldToViewportPoint(Pos),Quaternion.identity)as GameObject;
			Clone2.gameObject.SetActive(true);
			Clone2.GetComponent<GUIText>().text="+1";
			Clone2.GetComponent<GUIText>().fontSize=Screen.width/35;
		}
	}
	
}
