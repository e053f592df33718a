using UnityEngine;

public class TextSizer : MonoBehaviour {

	public GUIText[]Texts;
	
	int ScreenWidth;

	public int Value;
	
	void Awake(){
		// Font size scales with screen width; a Value of 0 falls back to 50, which also avoids
		// dividing by zero.
		ScreenWidth=Screen.width;
		if(Value==0){
			Value=50;
		}
	}
	// Use this for initialization
	void Start () {

		for(int i=0;i<Texts.Length;i++){
			// e.g. a 1000-pixel-wide screen with Value 50 gives size 20.
			Texts[i].fontSize=ScreenWidth/Value;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
