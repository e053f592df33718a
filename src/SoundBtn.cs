using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This should be attached to the button object for the Sound On and Sound off button.
/// on the value change we are updating the sound.
/// </summary>

public class SoundBtn : MonoBehaviour
{
    /// <summary>
    /// Set in Awake as the shared instance that other scripts call into.
    /// </summary>
    public static SoundBtn myScript;
    // This is the game object of Sound button which should be assigned in the inspector     
    public GameObject Btn_Sound;
    public GameObject Btn_Switch;
    // This is the texture used for sound button on  state
    public Sprite BtnTex_On;
    // This is the texture uysed for sound button off state
    public Sprite BtnTex_Off;
    // This string is used toi handle the state of sound button
    [HideInInspector]
    public string Is_Sound;
    // This is the player prefs key of sound button , this sholud be assigned in thw inspector
    public string SoundString;
    /// <summary>
    /// SoundString must be set in the inspector before Awake runs, because it is the PlayerPrefs
    /// key.
    /// </summary>
    void Awake()
    {
        myScript = this;
        // This portion of code is to check whether we are using this for the first timeand if it , the value for string will be set to on
        if (!PlayerPrefs.HasKey(SoundString))
        {
            // Sound is on by default the first time.
            PlayerPrefs.SetString(SoundString, "On");
        }
        // Here we are trying to get the value of the sound on or off
        Is_Sound = PlayerPrefs.GetString(SoundString);
        // Here we are okicy checking the status of the sound
        CheckSound();

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    // This fun=ction will act i=out are action like updatin ggthe button texture 
    // Tihs  function willl play/Stop the sound/music in the game
    public void SoundBtnAct()
    {

        // This portin of code is to change the text of the button mute when clicked
        if (Is_Sound == "On")
        {
            // The state is stored as the exact strings "On" and "Off"; any other stored value
            // counts as On.
            Is_Sound = "Off";
            // Here we are setting player prefs value to off 
            PlayerPrefs.SetString(SoundString, Is_Sound);
            // Here we are opting our function to update the music and the sound on the screen
            CheckSound();
        }
        else
        {
            Is_Sound = "On";
            // Here we are setting player prefs value to On 
            PlayerPrefs.SetString(SoundString, Is_Sound);
            // Here we are opting our function to update the musice and the sound on the screen
            CheckSound();
        }
    }

    // This fuctiuon will play/Stop the sound/music in the game by using audio listner
    public void CheckSound()
    {
        // This portion of code is to Act according to the availability of the sound iconon the screen.
        if (Is_Sound == "Off")
        {
            // Here we are opting our function to update the musice and the sound on the screen
            Btn_Sound.GetComponent<Image>().sprite = BtnTex_Off;
            // Setting the global listener volume mutes every sound and all music without stopping
            // any source.
            AudioListener.volume = 0;
        }
        else
        {
            Btn_Sound.GetComponent<Image>().sprite = BtnTex_On;
            AudioListener.volume = 1;

        }
    }

}
