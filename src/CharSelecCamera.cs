/*
 * Drives a character-select screen: this object moves between the points in Positions, and each
 * slot has a count of reward videos still needed before it can be picked. Start loads those counts
 * from PlayerPrefs. NextButton and PreviousButton change currentIndex and tween the object to that
 * point, and Update redraws the arrow and video buttons from currentIndex every frame. UnlockChar
 * lowers the current slot's count by one and saves it, and CharacterSelected stores the index and
 * loads a theme scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharSelecCamera : MonoBehaviour
{
    /// <summary>
    /// Seconds each move takes, which is also how long both nav buttons stay disabled.
    /// </summary>
    public float TimeBetweenTween =1.5f;

    public Vector3[] Positions;

    [SerializeField]
    private Button Next_Btn;
    [SerializeField]
    private Button Prev_Btn;

    [SerializeField]
    private Button VideoButton;

    [SerializeField]
    private Text VideoText;

    /// <summary>
    /// Starting video counts per slot, written to PlayerPrefs only when no saved counts exist; slot
    /// 0 starts at zero, so it is playable at once.
    /// </summary>
    public int[] WatchVideoArray = new int[4] {0,5,10,15};

    /// <summary>
    /// Live counts read in Start and indexed by currentIndex, so there must be an entry for every
    /// position.
    /// </summary>
    private int[] videosCountArray;

    private int currentIndex;
    private int TotalLength;


    /// <summary>
    /// Set in Awake; if several instances exist, the last one to wake is kept.
    /// </summary>
    public static CharSelecCamera Instance;

    void Awake()
    {
        Instance = this;         
    }
    // Use this for initialization
    void Start()
    {

        TotalLength = Positions.Length;
    
        currentIndex = 0;

        // Seeding happens once, so after the first save, later edits to WatchVideoArray do not
        // reach existing saved counts.
        if (!PlayerPrefs.HasKey("charVideos"))
        {
            PlayerPrefsX.SetIntArray("charVideos", WatchVideoArray);
        }

        videosCountArray = PlayerPrefsX.GetIntArray("charVideos");

    }

    public void WatchVideoToUnlockChar()
    {
        // Tags the reward request with type 6 before asking for the video to be shown.
        GoogleMobileAdsDemoScript.myScript.SelectedRewardVideoType = 6;
        GoogleMobileAdsDemoScript.myScript.ShowRewardBasedVideo();
    }

    public void UnlockChar()
    {
        print("watch video ........... devuser");

        // At zero the slot is already unlocked, so the count is left alone and the button is
        // hidden; otherwise one video is taken off and the whole array is saved, e.g. a count of 5
        // is stored as 4.
        if (videosCountArray[currentIndex] == 0)
        {
            VideoButton.gameObject.SetActive(false);
        }
        else
        {
            videosCountArray[currentIndex]--;
            PlayerPrefsX.SetIntArray("charVideos", videosCountArray);
        }

        Debug.Log(videosCountArray[currentIndex]);
    }

    // Update is called once per frame
    void Update()
    {




        // Zero scale hides an arrow while it stays active; the -1 x scale mirrors the previous
        // button horizontally.
        if (currentIndex == 0)
            Prev_Btn.transform.localScale = Vector3.zero;
        else
            Prev_Btn.transform.localScale = new Vector3(-1, 1, 1);

        if (currentIndex == TotalLength - 1)
            Next_Btn.transform.localScale = Vector3.zero;
        else
            Next_Btn.transform.localScale = Vector3.one;

        // The label shows the remaining count, e.g. "Watch 5 To unlock" when 5 are left.
        if (videosCountArray[currentIndex] == 0)
        {
            VideoButton.gameObject.SetActive(false);
        }
        else
        {
            VideoButton.gameObject.SetActive(true);
            VideoText.text = "Watch " + videosCountArray[currentIndex] + " To unlock";
        }

    }

    public void NextButton()
    {
        // On the last position the index wraps to 0 with no tween call, so this method does not
        // move the object in that case.
        if (currentIndex == TotalLength - 1)
        {
            currentIndex = 0;
        }
        else if (currentIndex == 0)
        {
            currentIndex++;
            CommonTween(currentIndex);
        }
        else
        {
            currentIndex++;
            CommonTween(currentIndex);
        }
    }

    void CommonTween(int i)
    {
        // Tweens to the given point with a cubic ease-out; the onstart and oncomplete callbacks
        // disable and then re-enable both nav buttons, so clicks cannot change currentIndex
        // mid-move.
        iTween.MoveTo(gameObject, iTween.Hash("x", Positions[i].x, "y", Positions[i].y, "z", Positions[i].z, "time", TimeBetweenTween, "easetype", iTween.EaseType.easeOutCubic, "onstart", "DisableInteraction", "onstarttarget", gameObject, "oncomplete", "EnableInteraction", "oncompletetarget", gameObject));
    }

    public void PreviousButton()
    {
        // From index 0 the index wraps to the last position, again with no tween call.
        if (currentIndex == 0)
        {
            currentIndex = TotalLength - 1;
        }
        else if (currentIndex == TotalLength - 1)
        {
            currentIndex--;
            CommonTween(currentIndex);
        }
        else
        {
            currentIndex--;
            CommonTween(currentIndex);
        }
    }

    public void CharacterSelected()
    {
        // A character that still needs videos cannot be played.
        if (videosCountArray[currentIndex] != 0)
            return;
        // Stores the chosen slot index before the scene load is requested.
        MyGamePrefs.CharacterSelected = currentIndex;
        Debug.Log("current index is " + currentIndex);
        LoadThemeMaster();

    }

    void LoadThemeMaster()
    {
        // Both branches read the saved theme the same way: themes 0 and 1 go to Theme1Scene, 2 to
        // 4 go to Theme2Scene to Theme4Scene, and any other value loads nothing.
        if (!PlayerPrefs.HasKey(MyGamePrefs.FacePicStatus))
        {
            var Theme = PlayerPrefs.GetInt(MyGamePrefs.SelectedTheme);
            Debug.Log("----PlayTheme:: " + Theme);

            switch (Theme)
            {
                case 0:
                    {
                        LoadingManager.SceneName = MyGamePrefs.Theme1Scene;
                        Application.LoadLevel("Loading");

                        break;
                    }
                case 1:
                    {
                        LoadingManager.SceneName = MyGamePrefs.Theme1Scene;
                        Application.LoadLevel("Loading");

                        break;
                    }
                case 2:
                    {
                        LoadingManager.SceneName = MyGamePrefs.Theme2Scene;
                        Application.LoadLevel("Loading");
                        break;
                    }
                case 3:
                    {
                        LoadingManager.SceneName = MyGamePrefs.Theme3Scene;
                        Application.LoadLevel("Loading");
                        break;
                    }
                case 4:
                    {
                        LoadingManager.SceneName = MyGamePrefs.Theme4Scene;
                        Application.LoadLevel("Loading");
                        break;
                    }
            }
        }
        else
        {
            var Theme = PlayerPrefs.GetInt(MyGamePrefs.SelectedTheme);
            Debug.Log("----PlayTheme:: " + Theme);

            switch (Theme)
            {
                case 0:
                    {
                        LoadingManager.SceneName = MyGamePrefs.Theme1Scene;
                        Application.LoadLevel("Loading");

                        break;
                    }
                case 1:
                    {
                        LoadingManager.SceneName = MyGamePrefs.Theme1Scene;
                        Application.LoadLevel("Loading");

                        break;
                    }
                case 2:
                    {
                        LoadingManager.SceneName = MyGamePrefs.Theme2Scene;
                        Application.LoadLevel("Loading");
                        break;
                    }
                case 3:
                    {
                        LoadingManager.SceneName = MyGamePrefs.Theme3Scene;
                        Application.LoadLevel("Loading");
                        break;
                    }
                case 4:
                    {
                        LoadingManager.SceneName = MyGamePrefs.Theme4Scene;
                        Application.LoadLevel("Loading");
                        break;
                    }
            }
        }
    }



    /// <summary>
    /// iTween calls this by the name passed as onstart in CommonTween, so renaming it breaks that
    /// link.
    /// </summary>
    void DisableInteraction()
    {
        Next_Btn.interactable = false;
        Prev_Btn.interactable = false;
    }

    void EnableInteraction()
    {
        Next_Btn.interactable = true;
        Prev_Btn.interactable = true;
    }

}
