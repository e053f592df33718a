using UnityEngine;

/// <summary>
/// Tween_PicturePopUp will handle all Iactions related to showing the picture popup mannualy
/// </summary>

public class Tween_PicturePopUp : MonoBehaviour
{
	/// <summary>
	/// This field is typed as Tween_Paused and is never assigned in this class.
	/// </summary>
	public static Tween_Paused myScript;
	// This is the Panel Object which should be assigned in  the inspector
	public GameObject Panel_Pack;
	// This is the alpha Object which should be assigned in  the inspector
	public GameObject AlphaBG;
	//This is the Close button object which should be assigned in the inspector
	public GameObject Btn_Close;
	//This is the Add button object which should be assigned in the inspector
	public GameObject Btn_Add;
	//This is the No button object which should be assigned in the inspector
	public GameObject Btn_No;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Shows the picture popup: the Add button appears 1 s after the fade, No after 2 s and Close
	/// after 4 s.
	/// </summary>
	public void Packs_In()
	{
		// We are calling the fade in animation to the scene
		FadeMaster._instance.DoFadings();
		// After that we are going to set Panel_Pack Object scale to default size(1)
		Invoke("ScaleToOne",FadeMaster._instance.GetTime);
			// Here we are using close button animaion using itween
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",1,"y",1,"time",0.5f,"delay",FadeMaster._instance.GetTime + 4.0f,"easetype", iTween.EaseType.easeOutElastic));
		//Here we are playing the animation for the Buttons by calling follwoing itween code
		iTween.ScaleTo(Btn_Add.gameObject,iTween.Hash("x",1,"y",1,"time",0.5f,"delay",FadeMaster._instance.GetTime + 1.0f,"easetype", iTween.EaseType.easeOutElastic));
			// Here we are using no button animaion using itween
		iTween.ScaleTo(Btn_No.gameObject,iTween.Hash("x",1,"y",1,"time",0.5f,"delay",FadeMaster._instance.GetTime + 2.0f,"easetype", iTween.EaseType.easeOutElastic));
	}
	// This method will set the Panel_Pack object scale to actual size.
	void ScaleToOne()
	{
		// This panel opens at full scale, not at the 0.9 that the pack panels use.
		Panel_Pack.transform.localScale = Vector3.one;
	}
	// This method will set the Panel_Pack object scale to zero
	void ScaleToZero()
	{
		// Only invoked from Packs_Out, after the fade time, so the panel disappears after its
		// buttons have shrunk.
		Panel_Pack.transform.localScale = Vector3.zero;
	}
	
	// This method is used to hide the Pick_a_picture_to_challenge screen.
	public void Packs_Out()
	{
		// Here we are invoking '"ScaleToZero' method to set the scale of Panel_Pack to zero
		Invoke("ScaleToZero",FadeMaster._instance.GetTime);
		// Here we are using close button animaion using itween
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",0,"y",0,"time",0.1f,"delay",0f,"easetype", iTween.EaseType.easeOutElastic));
		//Here we are playing the animation for the Buttons by calling follwoing itween code
		iTween.ScaleTo(Btn_Add.gameObject,iTween.Hash("x",0,"y",0,"time",0.1f,"delay",0f,"easetype", iTween.EaseType.easeOutElastic));
			// Here we are using no button animaion using itween
		iTween.ScaleTo(Btn_No.gameObject,iTween.Hash("x",0,"y",0,"time",0.1f,"delay",0f,"easetype", iTween.EaseType.easeOutElastic));
	}
}
