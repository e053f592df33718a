using UnityEngine;

/// <summary>
/// On the arrow: sticks in the first thing it hits and reports the hit to GameManager. An apple
/// hit pops a "+1" (and in practice sets the apple free); a character hit sets its apples free.
/// myScript is the newest arrow.
/// </summary>
public class ArrowStuck : MonoBehaviour
{
	public static ArrowStuck myScript;
	public bool Is_Stuck;
	public bool Is_CharHit;

	void Awake()
	{
		myScript = this;
	}

	void OnCollisionEnter(Collision collision)
	{
		if(Is_Stuck)
		{
			return;
		}
		Is_Stuck = true;
		transform.parent = collision.transform;

		if(collision.gameObject.tag == "Apple")
		{
			Text_Up.myScript.TextUpClone(Text_Up.myScript.GetComponent<GUIText>(), 1, transform.position);
			if(GameManager.myScript.GameMode == GameManager.GameModes.Practice)
			{
				LevelPracticeApples.myScript.MakeFalseIsKinemetic();
			}
			GameManager.myScript.Target_Shooted++;
			GameManager.myScript.CheckAppleCount_ModeWise();
		}
		if(collision.gameObject.tag == "Character")
		{
			Is_CharHit = true;
			LevelApples.myScript.MakeFalseIsKinemetic();
			Tween_LF.myScript.Show_CharVideo();
		}
		// Only Arcade has an arrow limit (and a LevelArrowCount entry to check).
		else if(GameManager.myScript.GameMode == GameManager.GameModes.Arcade)
		{
			GameManager.myScript.CheckLevelArrows();
		}
	}

	public void CheckCharDead()
	{
		if(Is_CharHit)
		{
			GameManager.myScript.GameStateAt = GameManager.GameState.AtLF;
			GameManager.myScript.Call_LF(0.1f);
		}
	}
}
