/*
 * Runs the level-complete screen. LC_In stops all sounds, plays the completion sound, starts the
 * shared fade and staggers the scenery, buttons and panel in after the fade time. It then shows
 * the level's coins, adds them to the saved total and awards stars through Check_Stars. When
 * AdsManager exists, it passes the saved selected level and coin total to CheckRate, CheckShare,
 * CheckAch, Push_LB and LevelCompAd. Level data comes from LevelManager's arrays, indexed by
 * SelectedLevel minus one.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_LC : MonoBehaviour {
	
	public static Tween_LC myScript;
	
	public GameObject Btn_Retry;
	public GameObject Btn_Home;
	public GameObject Btn_Mg;

	
	public GameObject Panel_LF;
	public GameObject Ttl_LF;
	
	public GameObject Btn_Share;
	public GameObject Btn_Like;
	public GameObject Btn_Video;

	public GameObject Stand;
	public GameObject Tree;
	public GameObject grass;
	
	public GameObject Btn_Next;

	public GameObject AlphaBG;
	
	public Text Text_LevelScore;
	
	public Image[] im_Stars;
	
	
	void Awake (){
		myScript=this;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void LC_In(){
		
		if(SoundsManager.myScript!=null){
			SoundsManager.myScript.StopAllSounds();
			SoundsManager.myScript.Sound_LC.GetComponent<AudioSource>().Play();
		}
		
		// DoFadings starts the fade; every delay below except the stars adds GetTime, so these
		// entries begin only after it.
		FadeMaster._instance.DoFadings();
		
		AlphaBG.gameObject.SetActive(true);
			
		
		iTween.MoveTo(Tree.gameObject,iTween.Hash("x",-20, "time",0.5,"islocal",true,"delay",0.75+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutSine));
		iTween.MoveTo(grass.gameObject,iTween.Hash("y",-295, "time",0.5,"islocal",true,"delay",0.75+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Stand.gameObject,    iTween.Hash("x",1,"y",1, "time",0.8f,"islocal",true,"delay",0.85f+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutSine));
		
		// Buttons enter one by one: retry at 1.15 s, home at 1.55 s and the menu button at 2.0 s
		// past the fade.
		iTween.ScaleTo(Btn_Retry.gameObject,iTween.Hash("x",1,"y",1, "time",0.5, "islocal",true, "delay",1.15f+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Home.gameObject,iTween.Hash("x",1,"y",1, "time",0.5, "islocal",true, "delay",1.55f+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Mg.gameObject,iTween.Hash("x",1,"y",1, "time",0.5, "islocal",true, "delay",2f+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutSine));
		
		// The ping-pong loop keeps Btn_Next pulsing after the fade rather than playing once.
		iTween.PunchScale(Btn_Next,iTween.Hash("x",0.05f,"islocal",true,"delay",FadeMaster._instance.GetTime,"looptype",iTween.LoopType.pingPong));
		
		iTween.ScaleTo(Btn_Share.gameObject,iTween.Hash("x",1,"y",1,"time",0.8f,"islocal",true,"delay",2.5f+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutSine));
		iTween.ScaleTo(Btn_Video.gameObject,iTween.Hash("x",1,"y",1,"time",0.8f,"islocal",true,"delay",2.5f+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutSine));
		
		iTween.ScaleTo(Panel_LF.gameObject,iTween.Hash("x",1,"y",1,"time",1f,"delay",0.5+FadeMaster._instance.GetTime,"easetype",iTween.EaseType.easeOutSine));
		
		// SelectedLevel is 1-based here, so level 1 reads index 0 of _iLevelScore.
		Text_LevelScore.text="Coins : "+LevelManager.myScript._iLevelScore[LevelManager.myScript.SelectedLevel-1];
		
		// The level's coins are added to the stored total each time LC_In runs. GetInt returns 0
		// for a missing key, so the first completion starts the total from zero.
		PlayerPrefs.SetInt(MyGamePrefs.TotalCoins,PlayerPrefs.GetInt(MyGamePrefs.TotalCoins)+LevelManager.myScript._iLevelScore[LevelManager.myScript.SelectedLevel-1]);
		
		Check_Stars();
		
		if(AdsManager.myScript!=null)
    	{
    		AdsManager.myScript.CheckRate(PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel),1f);
			AdsManager.myScript.CheckShare(PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel),1f);
			
    		AdsManager.myScript.CheckAch();
    		AdsManager.myScript.Push_LB(PlayerPrefs.GetInt(MyGamePrefs.TotalCoins));
            AdsManager.myScript.LevelCompAd(PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel));
    	}
	}
	
	//Sets Stars -->
	
	void Check_Stars(){
		
		// Arrows used is LevelArrowCount minus CurrentArrowCount. It must equal the target count
		// for three stars: with 5 targets, 8 arrows and 3 left, 8 - 3 = 5 gives three. Any other
		// count gives two.
		if(LevelManager.myScript.LevelTargetsCount[LevelManager.myScript.SelectedLevel-1]==LevelManager.myScript.LevelArrowCount[LevelManager.myScript.SelectedLevel-1]-LevelManager.myScript.CurrentArrowCount){
			
			//--Animate Stars and Set prefs
			
			
			Debug.Log("----Perfect Game Got 3 Stars");
			
			
			// Stars pop in 0.25 s apart starting at 1 s; unlike LC_In's tweens, these delays do
			// not add the fade time.
			iTween.ScaleTo(im_Stars[0].gameObject,iTween.Hash("x",1,"y",1,"time",0.8f, "delay",1f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(im_Stars[1].gameObject,iTween.Hash("x",1,"y",1,"time",0.8f, "delay",1.25f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(im_Stars[2].gameObject,iTween.Hash("x",1,"y",1,"time",0.8f, "delay",1.50f,"easetype",iTween.EaseType.easeOutElastic));
			
			// The <=3 test writes 3 whenever the stored value is at most 3, so a stored 2 is
			// raised and a stored 3 is rewritten unchanged.
			if(PlayerPrefs.GetInt(MyGamePrefs.LevelStars[PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel)-1])<=3){
				PlayerPrefs.SetInt(MyGamePrefs.LevelStars[PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel)-1],3);
			}
			
		}
		
		else{
			
			Debug.Log("----Got 2 Stars");
			
			iTween.ScaleTo(im_Stars[0].gameObject,iTween.Hash("x",1,"y",1,"time",0.8f, "delay",1f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(im_Stars[1].gameObject,iTween.Hash("x",1,"y",1,"time",0.8f, "delay",1.25f,"easetype",iTween.EaseType.easeOutElastic));
			
			// This branch only raises a lower value to 2, so a level that already holds 3 stars
			// keeps them.
			if(PlayerPrefs.GetInt(MyGamePrefs.LevelStars[PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel)-1])<2){
				PlayerPrefs.SetInt(MyGamePrefs.LevelStars[PlayerPrefs.GetInt(MyGamePrefs.SelectedLevel)-1],2);
			}
		}
		
	}
	
	//<-- Sets Stars End
	
}
