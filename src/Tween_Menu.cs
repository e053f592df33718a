/*
 * Animates the main menu in and out. Start gives each apple a small random push along z, then runs
 * Menu_In. Menu_In has SlideUI move the buttons, title and grass to their configured positions,
 * moves the main camera to FinalPosionOfCamera, and pops in the coin panel and side buttons.
 * Menu_Out plays the button sound, slides the groups off to the left and downward, and shrinks the
 * side buttons.
 */
using UnityEngine;

public class Tween_Menu : MonoBehaviour {
	
	public static Tween_Menu myScript;
	
	public GameObject Panel_Coins;
	
	public GameObject Btn_Play;
	public GameObject Btn_Set;
	public GameObject Btn_Store;
	public GameObject Btn_Mg;
	
	public GameObject Btn_Ach;
	public GameObject Btn_Lb;
	
	public GameObject Btn_Sign;
	
	public GameObject Btn_Camera;
	public Vector3 FinalPosionOfCamera;

    public GameObject Buttons;
    public GameObject Tittle;

    public SlideUI ButtonSlide;
    public SlideUI TittleSilde;
    public SlideUI grassSlide;

    public Vector2 ButtonPos;
    public Vector2 TittlePos;
    public Vector2 GrassPos;
    public GameObject[] Apples;
	
	void Awake (){
		myScript=this;
	}
	
	void Start ()
	{
		foreach (var item in Apples)
		{
        // Each apple gets a force between 0 and 1.5 on z and must carry a Rigidbody.
        item.GetComponent<Rigidbody>().AddForce(0, 0,Random.Range(0.0f,1.5f));
		}
		
		Menu_In();
		Debug.Log(Buttons.GetComponent<RectTransform>().position);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void Menu_In(){
		
		// Entries target the inspector values ButtonPos, TittlePos and GrassPos. Menu_Out slides
		// away relative to these same values, so Menu_In brings the groups back to them.
		ButtonSlide.SetSlideValue(2.0f, 0.0f, ButtonPos);
        TittleSilde.SetSlideValue(2.0f, 0.0f, TittlePos);
        grassSlide.SetSlideValue(2.0f, 0.0f, GrassPos);
		// With no "islocal" key, the camera moves to world coordinates and starts immediately.
		iTween.MoveTo(Camera.main.gameObject,iTween.Hash("x",FinalPosionOfCamera.x,"y",FinalPosionOfCamera.y,"z",FinalPosionOfCamera.z,"time",2.0f,"easetype",iTween.EaseType.easeOutSine));
		
		iTween.ScaleTo(Panel_Coins.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",1.50 ,"easetype",iTween.EaseType.easeOutElastic) );
		
		iTween.ScaleTo(Btn_Lb.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",1.50 ,"easetype",iTween.EaseType.easeOutElastic) );
		iTween.ScaleTo(Btn_Ach.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",1.50 ,"easetype",iTween.EaseType.easeOutElastic) );
		
		iTween.ScaleTo(Btn_Sign.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",1.50 ,"easetype",iTween.EaseType.easeOutElastic) );
		
		// The camera button enters at 1.0 s, half a second before the coin panel and the other
		// side buttons.
		iTween.ScaleTo(Btn_Camera.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",1.00 ,"easetype",iTween.EaseType.easeOutElastic) );
	}

	public void Menu_Out(){
		
		if(SoundsManager.myScript!=null){
			SoundsManager.myScript.Sound_Button.GetComponent<AudioSource>().Play();
		}
		
		if(AdsManager.myScript!=null){
                      AdsManager.HideGPlusBtn();
                }
				
// Animation on Left 

    ButtonSlide.SetSlideValue(0.8f, 0.0f, new Vector3(-1500.0f, ButtonPos.y));
        // Buttons and title leave to x -1500 and keep their y; the grass keeps its x and drops to
        // y -300.
        TittleSilde.SetSlideValue(0.8f, 0.0f, new Vector3(-1500.0f, TittlePos.y));
        grassSlide.SetSlideValue(0.8f, 0.0f, new Vector3(GrassPos.x, -300.0f));

		// Exits take 0.2 s with no delay, much quicker than the 1.0 to 1.5 s delayed entries.
		iTween.ScaleTo(Panel_Coins.gameObject,iTween.Hash("x",0,"y",0,"time",0.2f,"delay",0 ,"easetype",iTween.EaseType.easeOutElastic) );
		
		iTween.ScaleTo(Btn_Lb.gameObject,iTween.Hash("x",0,"y",0,"time",0.2f,"delay",0f ,"easetype",iTween.EaseType.easeOutElastic) );
		iTween.ScaleTo(Btn_Ach.gameObject,iTween.Hash("x",0,"y",0,"time",0.2f,"delay",0f ,"easetype",iTween.EaseType.easeOutElastic) );
		
		iTween.ScaleTo(Btn_Sign.gameObject,iTween.Hash("x",0,"y",0,"time",0.2f,"delay",0f ,"easetype",iTween.EaseType.easeOutElastic) );
		
		iTween.ScaleTo(Btn_Camera.gameObject,iTween.Hash("x",0,"y",0,"time",0.2f,"delay",0f ,"easetype",iTween.EaseType.easeOutElastic) );
		

	}

}
