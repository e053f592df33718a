/*
 * Only stores itself in the static myScript field on Awake.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	public static NewBehaviourScript myScript;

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
}
