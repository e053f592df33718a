using UnityEngine;

/// <summary>
/// Tween_Upgrade will handle all Iactions related to showing the upgrade screen. 
/// This will show the available bows and the price 
/// </summary>

public class Tween_Upgrade : MonoBehaviour
{
    /// <summary>
    /// Set in Awake as the shared instance that other scripts call into.
    /// </summary>
    public static Tween_Upgrade myScript;
    // This is the collection of game objects
    public GameObject Panel_LS1;
    public GameObject PanelLevels;
    public GameObject AlphaBG;
    public GameObject Btn_Close;
    public GameObject Btn_Video;
    public GameObject PlayBtn;
    void Awake()
    {
        myScript = this;
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    // This method will show the upgrade screen using ioitween
    public void Upgrade_In()
    {

        // The panel appears after the fade, while the play button gets a short punch at that same
        // moment.
        Invoke("ScaleToOne", FadeMaster._instance.GetTime);
        iTween.PunchScale(PlayBtn, iTween.Hash("x", .07f, "time", .2f, "delay", FadeMaster._instance.GetTime ));
        // Levels, close and video all scale in together, 0.5 s after the fade.
        iTween.ScaleTo(PanelLevels.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.5 + FadeMaster._instance.GetTime, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Btn_Close.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.5 + FadeMaster._instance.GetTime, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Btn_Video.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.5 + FadeMaster._instance.GetTime, "easetype", iTween.EaseType.easeOutElastic));

    }
    // This method will hide the upgrade screen using ioitween
    public void Upgrade_Out()
    {
        Invoke("ScaleToZero", FadeMaster._instance.GetTime);
        // The levels are cleared at once, but the outer panel only after the fade time.
        PanelLevels.transform.localScale = Vector3.zero;
        iTween.ScaleTo(Btn_Close.gameObject, iTween.Hash("x", 0, "y", 0, "time", .0f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Btn_Video.gameObject, iTween.Hash("x", 0, "y", 0, "time", .0f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));

    }
    // This method is used to show the upgrade panel.
    void ScaleToOne()
    {
        // The panel opens at full scale.
        Panel_LS1.transform.localScale = Vector3.one;
    }
    void ScaleToZero()
    {
        Panel_LS1.transform.localScale = Vector3.zero;
    }
}
