using UnityEngine;

/// <summary>
/// Tween_Store will handle all Iactions related to showing the selection of packs ma in the store
/// </summary>

public class Tween_Store : MonoBehaviour
{
	/// <summary>
	/// Set in Awake as the shared instance that other scripts call into.
	/// </summary>
	public static Tween_Store myScript;
	// This is the Panel Pack Object which should be assigned in  the inspector
	public GameObject Panel_Store;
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
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Shows the store: this plays no fade and no sound, and leaves AlphaBG as it is.
	/// </summary>
	public void Store_in()
	{
		// After that we are going to set Panel_Pack Object scale to default size(.9)
		Invoke("ScaleToOne",FadeMaster._instance.GetTime);
		// Here we are rescaling the packs obejts to normal by using iitween code  all packs scale are 1 and time to scale is 1 and delay is added for sequencial effect
		for (int i = 0; i < Packs.Length; i++)
	    {
			// Store packs grow to 1, not 0.9 as in Tween_Packs, and are staggered 0.2 s apart
			// after an initial 0.5 s.
			iTween.ScaleTo(Packs[i].gameObject,iTween.Hash("x",1,"y",1,"time",1.0f,"delay",0.5+(i/5.0f)+FadeMaster._instance.GetTime,"easetype", iTween.EaseType.easeOutElastic));
			
		}
		 // Here we are using close button animaion using itween
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",.9f,"y",.9f,"time",0.5f,"delay",1.5f+FadeMaster._instance.GetTime,"easetype", iTween.EaseType.easeOutElastic));
	}
	// This method is used to hide the store screen.
	public void Store_Out()
	{
		// This portion of code is to play the button sound.
		if(SoundsManager.myScript!=null)
		{
		  // Plays only when a SoundsManager instance exists.
		  SoundsManager.myScript.Sound_Button.GetComponent<AudioSource>().Play();
		}
		// Here we are invoking '"ScaleToZero' method to set the scale of Panel_Pack to zero
		Invoke("ScaleToZero",FadeMaster._instance.GetTime);
		// Here we are using iitween to set the scale of Packs  to zero
		for (int i = 0; i < Packs.Length; i++)
	    {
			iTween.ScaleTo(Packs[i].gameObject,iTween.Hash("x",0,"y",0,"time",0.25f,"delay",0,"easetype", iTween.EaseType.easeOutElastic));
			
		}
		 // Here we are using close button animaion using itween
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",0,"y",0,"time",0.25f,"delay",0,"easetype", iTween.EaseType.easeOutElastic));
	}
	// This method will set the Panel_Pack object scale to actual size.
	void ScaleToOne()
	{
		// The panel opens at 0.9 even though the packs inside it reach a scale of 1.
		Panel_Store.transform.localScale = new Vector3(.9f,.9f,.9f);
	}
	// This method will set the Panel_Pack object scale to zero
	void ScaleToZero()
	{
		Panel_Store.transform.localScale = Vector3.zero;
	}
}
