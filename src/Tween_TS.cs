using UnityEngine;

/// <summary>
/// Tween_TS will handle all Iactions related to showing the choose theme screen mannualy in the Store.
/// </summary>

public class Tween_TS : MonoBehaviour
{
    /// <summary>
    /// Set in Awake as the shared instance that other scripts call into.
    /// </summary>
    public static Tween_TS myScript;
    // This is the collection of gameobjects
    public GameObject[] Btn_Obj;
    public GameObject Btn_Select1;
    public GameObject Btn_Select2;
    public GameObject Btn_Select3;
    public GameObject Btn_Select4;
    // This are the nect and previous theme buttons
    [SerializeField]
    GameObject NextBtn;
    [SerializeField]
    GameObject PrevBtn;
    public GameObject Upgrade;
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
    // This function scales up the theme selection screen using iitween
    public void TS_In()
    {
        // Here we are returning if the upgrade screen is already shown
        if (Upgrade.transform.localScale.x > 0f)
        {
            // If the upgrade screen is open (its x scale is above zero), the theme screen is not
            // shown over it.
            return;
        }
        // This for loop is used to scale up the theme selection screen.
        for (int i = 0; i < Btn_Obj.Length; i++)
        {
            // Theme buttons appear 0.1 s apart after the fade.
            iTween.ScaleTo(Btn_Obj[i].gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", (i / 10.0f) + FadeMaster._instance.GetTime, "easetype", iTween.EaseType.easeOutElastic));
        }
        // This portion of code is to scale up the next and previous game objects.
        iTween.ScaleTo(NextBtn, iTween.Hash("x", 1.0003575f, "y", 1.0003575f, "z", 1.0f, "time", 1.0f, "delay", .8f + FadeMaster._instance.GetTime, "easetype", iTween.EaseType.easeOutCirc));
        // A negative x mirrors the previous button horizontally, so it reuses the next button's
        // graphic.
        iTween.ScaleTo(PrevBtn, iTween.Hash("x", -1.0003575f, "y", 1.0003575f, "z", 1.0f, "time", 1.0f, "delay", .8f + FadeMaster._instance.GetTime, "easetype", iTween.EaseType.easeOutCirc));
        // This portion of code is to check the status of theme selection.
        // CheckTheme refreshes the state at once, and SetThemeNames follows 0.5 s later.
        ThemeSelManager.myScript.CheckTheme();
        ThemeSelManager.myScript.Invoke("SetThemeNames", 0.5f);
    }
    // This function scales up the theme selection screen using iitween
    public void Check()
    {
        // This for loop is used to scale up the theme selection screen.
        for (int i = 0; i < Btn_Obj.Length; i++)
        {
            // Does the same work as TS_In, but with no check on the upgrade screen.
            iTween.ScaleTo(Btn_Obj[i].gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", (i / 10.0f) + FadeMaster._instance.GetTime, "easetype", iTween.EaseType.easeOutElastic));
        }
        // This portion of code is to scale up the next and previous game objects.
        iTween.ScaleTo(NextBtn, iTween.Hash("x", 1.0003575f, "y", 1.0003575f, "z", 1.0f, "time", 1.0f, "delay", .8f + FadeMaster._instance.GetTime, "easetype", iTween.EaseType.easeOutCirc));
        iTween.ScaleTo(PrevBtn, iTween.Hash("x", -1.0003575f, "y", 1.0003575f, "z", 1.0f, "time", 1.0f, "delay", .8f + FadeMaster._instance.GetTime, "easetype", iTween.EaseType.easeOutCirc));
        // This portion of code is to check the status of theme selection.
        ThemeSelManager.myScript.CheckTheme();
        ThemeSelManager.myScript.Invoke("SetThemeNames",0.5f);
    }

    /// <summary>
    /// Hides the theme screen instantly (tween time 0) and turns off all four selection markers.
    /// </summary>
    public void TS_Out()
    {
        // This portion of code is to play sound on Theme button clicked.
        if (SoundsManager.myScript != null)
        {
            SoundsManager.myScript.Sound_Button.GetComponent<AudioSource>().Play();
        }
        // This for loop is used to scale down the theme selection screen.
        for (int i = 0; i < Btn_Obj.Length; i++)
        {
            iTween.ScaleTo(Btn_Obj[i].gameObject, iTween.Hash("x", 0, "y", 0, "time", 0f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        }
        // This portion of code is to scale down the next and previous game objects.
        iTween.ScaleTo(NextBtn, iTween.Hash("x", 0, "y", 0, "z", 1.0f, "time", 0f, "dealy", FadeMaster._instance.GetTime, "easetype", iTween.EaseType.easeOutCirc));
        iTween.ScaleTo(PrevBtn, iTween.Hash("x", 0, "y", 0, "z", 1.0f, "time", 0f, "dealy", FadeMaster._instance.GetTime, "easetype", iTween.EaseType.easeOutCirc));
        // This portion of code is to hide the selections
        Btn_Select1.gameObject.SetActive(false);
        Btn_Select2.gameObject.SetActive(false);
        Btn_Select3.gameObject.SetActive(false);
        Btn_Select4.gameObject.SetActive(false);
    }
}
