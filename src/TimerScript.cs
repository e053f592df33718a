using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Timer attack's clock: counts down while the game runs and offers the time video once at 0.
/// </summary>
public class TimerScript : MonoBehaviour
{
	public static TimerScript myScript;
	public float TimerTimeInSec;
	public bool Is_OnlyOnce;
	public Text Text_Timer;

	void Awake()
	{
		myScript = this;
	}

	void Update()
	{
		if(GameManager.myScript.GameStateAt == GameManager.GameState.AtInGame && LevelManager.myScript.IsNeedTimer)
		{
			TimerTimeInSec -= Time.deltaTime;
			if(TimerTimeInSec < 0f)
			{
				TimerTimeInSec = 0f;
			}
			// Shown as "mm : ss", as the level pop-up does.
			float minutes = Mathf.CeilToInt(TimerTimeInSec) / 60;
			float seconds = Mathf.CeilToInt(TimerTimeInSec) % 60;
			Text_Timer.text = minutes.ToString("00") + " : " + seconds.ToString("00");

			if(TimerTimeInSec <= 0f && !Is_OnlyOnce)
			{
				Is_OnlyOnce = true;
				Tween_LF.myScript.Show_TimeVideo();
			}
		}
	}
}
