/*
 * Sets up and advances a practice round: StartPracticeMode builds the scene for one shot, and
 * NextDistance ends it, lengthens LevelManager's target distance and has GameManager show the
 * practice popup a second later.
 */
using UnityEngine;

public class Mode_Practise : MonoBehaviour {

	public static Mode_Practise myScript;

	public GameObject Level_Practce;

	public int DistIncRate;
	public GameObject PlayerBow;
	public GameObject TargetObj;
	public GameObject Player_Pivot;
	public GameObject ApplePrefab;
	public GameObject AppleMainParent;
	public float TurnAngle;
	public float AddDistance;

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

	public void StartPracticeMode()
	{
		// Does nothing while the arrow video panel is visible, that is, while its x scale is not
		// zero.
		if(Tween_LF.myScript.Panel_ArrowVideo.transform.localScale.x != 0)
		{
			return;
		}

		if(!Level_Practce.activeInHierarchy)
		{
			Level_Practce.gameObject.SetActive(true);
		}

		PlayerBow.transform.parent = Player_Pivot.transform;

		GameObject Apple = Instantiate(ApplePrefab,Vector3.zero,Quaternion.identity) as GameObject;
		Apple.transform.parent = AppleMainParent.transform;
		Apple.transform.localPosition = Vector3.zero;
		Apple.transform.localScale = new Vector3(1f,0.2f,1f);

		GameManager.myScript.Is_GameStarted = true;

		LevelManager.myScript.Text_Distance.text = "Distance : "+LevelManager.myScript.TargetDistance;
		
		// Integer Random.Range excludes the upper bound, so the yaw is -30 to 29 degrees.
		Player_Pivot.transform.localEulerAngles = new Vector3(0f,Random.Range(-30,30),0f);

		// Shifts the target by AddDistance along local x on every call, so repeated rounds add up.
		TargetObj.transform.localPosition = new Vector3(TargetObj.transform.localPosition.x - AddDistance , TargetObj.transform.localPosition.y, TargetObj.transform.localPosition.z);

		print ("Game At Practice Mode");
	}

	public void NextDistance()
	{
		GameManager.myScript.Is_GameStarted = false;
		// TargetDistance rises by 5 each round, e.g. 10 becomes 15.
		LevelManager.myScript.TargetDistance += 5;

		GameManager.myScript.Invoke ("Show_PracticePopUp",1f);
	}
}
