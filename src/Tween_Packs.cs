using UnityEngine;

/// <summary>
/// Tween_Packs will handle all Iactions related to showing the selection of packs mannualy in the store
/// </summary>

public class Tween_Packs : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so other scripts can only reach this instance once its Awake has run; a second
	/// instance in a scene replaces the first.
	/// </summary>
	public static Tween_Packs myScript;
	// This is the Panel Pack Object which should be assigned in  the inspector
	public GameObject Panel_Pack;
	// This is the alpha background which should be assigned in the ionspector
	public GameObject AlphaBG;
	// This is the Close Button which should be assigned in the inspector
	public GameObject Btn_Close;
	// This is the collection of Packs  which  should be assigned in the inspector
	public GameObject[] Packs;
		
	void Awake()
	{
		myScript = this;
	}
	// Use this for initialization
	void Start ()
	{
		// In Start we are deactivating the alpha back ground object
		AlphaBG.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Shows the pack panel: the panel appears after the fade time and each pack then scales in on
	/// a staggered delay.
	/// </summary>
	public void Packs_In()
	{
		if(SoundsManager.myScript!=null)
		{
		  // The button sound is skipped when no SoundsManager exists, so this screen also works in
		  // a scene without one.
		  SoundsManager.myScript.Sound_Button.GetComponent<AudioSource>().Play();
		}
		// Here we are activating the alpha back ground object
		AlphaBG.SetActive(true);
		// We are calling the fade in animation to the scene
		FadeMaster._instance.DoFadings();
		// After that we are going to set Panel_Pack Object scale to default size(.9)
		Invoke("ScaleToOne",FadeMaster._instance.GetTime);
		// Here we are rescaling the packs obejts to normal by using iitween code  all packs scale are .9 and time to scale is 1 and delay is added for sequencial effect
		for (int i = 0; i < Packs.Length; i++)
	    {
			// Each pack waits 0.2 s longer than the one before it; with a fade time of 0.5, pack 0
			// starts at 1.0 s and pack 3 at 1.6 s.
			iTween.ScaleTo(Packs[i].gameObject,iTween.Hash("x",.9f,"y",.9f,"time",1.0f,"delay",0.5+(i/5.0f)+FadeMaster._instance.GetTime,"easetype", iTween.EaseType.easeOutElastic));
			
		}
		 // Here we are using close button animaion using itween
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",.9f,"y",.9f,"time",0.5f,"delay",1.5f+FadeMaster._instance.GetTime,"easetype", iTween.EaseType.easeOutElastic));
	}
	// This method is used to hide the store screen.
	public void Packs_Out()
	{
		// Deactivating the alpha back ground object
		AlphaBG.SetActive(false);
		// Here we are invoking '"ScaleToZero' method to set the scale of Panel_Pack to zero
		Invoke("ScaleToZero",FadeMaster._instance.GetTime);
		// Here we are using iitween to set the scale of Packs  to zero
		for (int i = 0; i < Packs.Length; i++)
	    {
			// Hiding uses no delay, so the packs shrink at once while the panel itself only
			// vanishes after the fade time.
			iTween.ScaleTo(Packs[i].gameObject,iTween.Hash("x",0,"y",0,"time",0.25f,"delay",0,"easetype", iTween.EaseType.easeOutElastic));
			
		}
		 // Here we are using close button animaion using itween
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",0,"y",0,"time",0.25f,"delay",0,"easetype", iTween.EaseType.easeOutElastic));
	}
	// This method will set the Panel_Pack object scale to actual size.
	void ScaleToOne()
	{
		// The 0.9 here matches the scale the packs and close button tween to.
		Panel_Pack.transform.localScale = new Vector3(0.9f,.9f,.9f);
	}
	// This method will set the Panel_Pack object scale to zero
	void ScaleToZero()
	{
		Panel_Pack.transform.localScale = Vector3.zero;
	}
}
