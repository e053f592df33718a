/*
 * Drives one entry in the level selection list. It shows the level number, arrow and target counts
 * and stars for LevelNo, and greys the entry out when it is locked. NextTo_Upgrade stores the
 * level as selected and opens the upgrade panel.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelDetailsManager : MonoBehaviour {

    public static LevelDetailsManager myScript;

    public int LevelNo;
	public Text Text_LevelNo;
	public Text Text_ArrowC;
	public Text Text_TargetC;
    public Text Text_BtnPlay;
	public GameObject[] Stars;

    public int StarCount;
    
    public GameObject LevelPanel;
    public GameObject BtnPlay;
    public Sprite LevelPanelGrey, BtnPlayGrey;


    public int _iArrowCount, _iTargetCount;

	void Awake()
    {
        myScript = this;

        // Ensures level 1 is unlocked on the first run.
        if (!PlayerPrefs.HasKey(MyGamePrefs.Unlckd_Levels))
        {
            PlayerPrefs.SetInt(MyGamePrefs.Unlckd_Levels, 1);
        }
    }
	void Start () 
	{

        Text_LevelNo.text = string.Empty + LevelNo;
        Text_ArrowC.text = "Arrows: " + _iArrowCount;
        Text_TargetC.text = "Targets: " + _iTargetCount;

        // LevelStars is indexed from 0, so level 1 reads LevelStars[0]; a missing key reads as 0
        // stars.
        StarCount = PlayerPrefs.GetInt(MyGamePrefs.LevelStars[LevelNo - 1]);
        SetStars();
        CheckLevel_Lock();
        
	}
	void Update () 
	{
	
	}

    void CheckLevel_Lock()
    {
        // A level is playable once the unlocked count reaches it. With 3 unlocked, levels 1 to 3
        // are open.
        if (PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels) >= LevelNo)
        {
            Text_BtnPlay.color = ThemeSelManager.myScript.UnlockedLevelColor;

            BtnPlay.GetComponent<Button>().enabled = true;
        }
        else
        {
            //locked
            LevelPanel.GetComponent<Image>().sprite = LevelPanelGrey;
            BtnPlay.GetComponent<Image>().sprite = BtnPlayGrey;
            Text_BtnPlay.text = "Locked";
            Text_BtnPlay.color = Color.black;

            BtnPlay.GetComponent<Button>().enabled = false;
        }
        
    }

	public void SetStars()
	{
		// Shows the first StarCount stars. A count of 2 shows stars 0 and 1 and hides the rest.
		for(int i = 0 ; i < Stars.Length ;i++)
		{
            if (i < StarCount)
            {
                Stars[i].gameObject.SetActive(true);
            }
            else
            {
                Stars[i].gameObject.SetActive(false);
            }

		}
	}
	public void NextTo_Upgrade()
	{
        // Repeats the lock check, so a locked level is never stored as selected.
        if (PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels) >= LevelNo)
        {
            PlayerPrefs.SetInt(MyGamePrefs.SelectedLevel, LevelNo);
            Tween_Upgrade.myScript.Upgrade_In();
        }
	}
}
