/*
 * Moves the object back and forth between two targets by swapping two repeating 0.01 s invokes,
 * pausing mf_Delay at each end and spinning the wheels while it travels.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
    public GameObject Target_Forward,Target_Reverse;
	public float mf_Speed;
	public float mf_Delay;
	public GameObject[] Wheels;

	private bool Is_WheelRot;

	void Start () 
	{
		InvokeRepeating ("Move_Forward",mf_Delay,0.01f);
	}

	void Move_Forward () 
	{
		Is_WheelRot = true;

		transform.position = Vector3.MoveTowards (transform.position, Target_Forward.transform.position, mf_Speed * Time.deltaTime);
		// Unity's Vector3 == is approximate, and MoveTowards lands exactly on the target once
		// within one step, so this end test is reached.
		if(transform.position == Target_Forward.transform.position)
		{
			Is_WheelRot=false;
			CancelInvoke("Move_Forward");
			InvokeRepeating("Move_Reverse",mf_Delay,0.01f);
		}

		if(Is_WheelRot == true)
		{
			for(int i=0;i<Wheels.Length;i++)
			{
				Wheels[i].transform.Rotate(Vector3.left * 1f);
			}
		}
	}

	void Move_Reverse()
	{
		Is_WheelRot = true;

		transform.position = Vector3.MoveTowards (transform.position, Target_Reverse.transform.position, mf_Speed * Time.deltaTime);
		if(transform.position == Target_Reverse.transform.position)
		{
			Is_WheelRot=false;
			CancelInvoke("Move_Reverse");
			InvokeRepeating("Move_Forward",mf_Delay,0.01f);
		}

		if(Is_WheelRot == true)
		{
			for(int i=0;i<Wheels.Length;i++)
			{
				// Opposite spin to the forward leg.
				Wheels[i].transform.Rotate(Vector3.right * 1f);
			}
		}

	}
}
