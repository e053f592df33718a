/*
 * Releases the practice apples to physics. Each Apples entry holds its apple as its first child,
 * which is made non-kinematic and then detached from its parent.
 */
using UnityEngine;

//THIS SCRIPT MAKES false "isKinematic" of APPLE
public class LevelPracticeApples : MonoBehaviour 
{
	public static LevelPracticeApples myScript;

	public GameObject[] Apples;


	void Awake()
	{
		myScript = this;
	}
	void Start () 
	{

	}
	void Update () 
	{

	}

	public void MakeFalseIsKinemetic () 
	{
		for(int i = 0 ; i < Apples.Length ; i++)
		{
			if(Apples[i] != null)
			{
                print("Here");
                Apples[i].transform.GetChild(0).GetComponent<Rigidbody>().isKinematic = false;
                Apples[i].transform.GetChild(0).GetComponent<Rigidbody>().transform.parent = null;
			}
		}
	}

}
