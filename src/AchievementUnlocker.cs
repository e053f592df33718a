/*
 * Unlocks Play Games achievements from saved progress. A check reads the unlocked-level count and
 * the unlocked-bow flag string from PlayerPrefs, then requests the unlock of each achievement
 * whose condition is met. Awake publishes the instance through a static field so other scripts can
 * call the check.
 */
using UnityEngine;

public class AchievementUnlocker : MonoBehaviour {

	public static AchievementUnlocker myScript;


	void Awake()
	{
		myScript = this;
	}

	void Start () {

	}

	void Update () {

	}

	public void CheckAch_Unlock()
	{

		// Thresholds are cumulative and re-checked on every call: with 12 unlocked levels, the
		// checks at 2, 5 and 10 all pass. The 40-level check further down follows the same rule.
		if (PlayerPrefs.GetInt (MyGamePrefs.Unlckd_Levels) >= 2)
		{
			Prime31.PlayGameServices.unlockAchievement (GSConfig.ACH_1, true);
		}

		if (PlayerPrefs.GetInt (MyGamePrefs.Unlckd_Levels) >= 5)
		{
			Prime31.PlayGameServices.unlockAchievement (GSConfig.ACH_2, true);
		}

		if (PlayerPrefs.GetInt (MyGamePrefs.Unlckd_Levels) >= 10)
		{
			Prime31.PlayGameServices.unlockAchievement (GSConfig.ACH_3, true);
		}

		if (PlayerPrefs.GetInt (MyGamePrefs.Unlckd_Levels) >= 20)
		{
			Prime31.PlayGameServices.unlockAchievement (GSConfig.ACH_4, true);
		}

		if (PlayerPrefs.GetInt (MyGamePrefs.Unlckd_Levels) >= 30)
		{
			Prime31.PlayGameServices.unlockAchievement (GSConfig.ACH_5, true);
		}

		// Each character of the saved bow string is one bow's flag, with '1' meaning unlocked.
		// Index 0 is never read, so only positions 1 to 4 grant achievements.
		char[] unlockedBows = PlayerPrefs.GetString (MyGamePrefs.Unlckd_Bows).ToCharArray ();

		if (unlockedBows [1] == '1')
		{
			Prime31.PlayGameServices.unlockAchievement (GSConfig.ACH_6, true);
		}

		if (unlockedBows [2] == '1')
		{
			Prime31.PlayGameServices.unlockAchievement (GSConfig.ACH_7, true);
		}

		if (unlockedBows [3] == '1')
		{
			Prime31.PlayGameServices.unlockAchievement (GSConfig.ACH_8, true);
		}

		if (PlayerPrefs.GetInt (MyGamePrefs.Unlckd_Levels) >= 40)
		{
			Prime31.PlayGameServices.unlockAchievement (GSConfig.ACH_9, true);
		}

		if (unlockedBows [4] == '1')
		{
			Prime31.PlayGameServices.unlockAchievement (GSConfig.ACH_10, true);
		}
	}
}
