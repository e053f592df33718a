using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine;
using Parse;
using Facebook.MiniJSON;

/// <summary>
/// Upgrade manager will Handle the whole Bow Unlock part in the Bow selction screen.
/// This is the cheaking place for the Facebook reward videos , and imp[static counter for more option in the game. 
/// </summary>

public class UpgradeManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; other scripts reach the bow-unlock logic through this.
    /// </summary>
    public static UpgradeManager myScript;
    // This is collection of bows and prices ,it should be assigned in the inspector.
    public int[] BowPrices;
    // This is a array of text with price shown on the btn.
    public Text[] Text_BowPrice;
    // This collection of gold coins
    public GameObject[] CoinsIcon;
    // This is the number of the selected bow.
    public int SelectedBow;
    // This object is  used to handle the button object in the upgrade screen.
    public GameObject[] BtnTexture;
    // This is the collectiono of sprites used in the button objects.
    public Sprite[] BtnSprites;
    // This is variable is to handle the total coins in the game.
    public int TotalCoins;
    // This is the text object used to handle total coins count
    public Text Text_TotalCoins;
    // this are helper variables
    public bool Is_OnlyOnce;
    /// <summary>
    /// Bow 2 is unlocked through Facebook login, bow 3 through rewarded videos, and the rest with
    /// coins.
    /// </summary>
    public bool Is_PicturePpNeedToShow;
    /// <summary>
    /// Static so the video type is still known when the reward callback runs.
    /// </summary>
    public static int selectedVideoType;
    void Awake()
    {
        myScript = this;
        //This portion of code is to check whether this are first time usups or not
        //based on this condition we need to set all values to default.
        if (!PlayerPrefs.HasKey(MyGamePrefs.Unlckd_Bows))
        {
            // Unlocked bows are stored as one character per bow, where '1' means unlocked; by
            // default only bow 1 is owned.
            PlayerPrefs.SetString(MyGamePrefs.Unlckd_Bows, "10000");
        }
        if (!PlayerPrefs.HasKey(MyGamePrefs.SelectedBow))
        {
            // Bow and theme numbers start at 1, so bow n maps to index n-1.
            PlayerPrefs.SetInt(MyGamePrefs.SelectedBow, 1);
        }
        if (!PlayerPrefs.HasKey(MyGamePrefs.SelectedTheme))
        {
            PlayerPrefs.SetInt(MyGamePrefs.SelectedTheme, 1);
        }
        // Runs before Check_BowLock, so the video text at index 2 is written first; if bow 3 is
        // owned, Check_BowLock then overwrites it.
        CheckForVideoAvailablity();
        //This method will call and update the game play based on last time game play.
        Check_BowLock();
    }
    // Use this for initialization
    void Start()
    {
        //This is set tp  a value to handle the button click event.
        PlayerPrefs.SetInt(MyGamePrefs.CameFromFace, 2);
        // Runs a second time in Start; the video count key already exists by then, so this only
        // refreshes the text.
        CheckForVideoAvailablity();
    }

    // Update is called once per frame
    void Update()
    {
        //This method will update the gold coins count text.
        TotalCoins = PlayerPrefs.GetInt(MyGamePrefs.TotalCoins);
        // Coins are read from prefs on every frame, so a change made elsewhere shows up without
        // any call here.
        Text_TotalCoins.text = "" + TotalCoins;
    }
    //This method will check the stattus of every bow price .
    //This method will help us to change the placeholder values based on selection and purchase.
    public void Check_BowLock()
    {
        // The loop follows the length of the stored string, so the UI arrays must hold at least
        // that many entries.
        char[] unlockedBows = PlayerPrefs.GetString(MyGamePrefs.Unlckd_Bows).ToCharArray();
        SelectedBow = PlayerPrefs.GetInt(MyGamePrefs.SelectedBow);
        for (int i = 0; i < unlockedBows.Length; i++)
        {
            if (unlockedBows[i] == '1')
            {
                // SelectedBow starts at 1 while i starts at 0.
                if (SelectedBow - 1 != i)
                {
                    Text_BowPrice[i].text = "Available     ";
                    Text_BowPrice[i].fontSize = 22;
                    BtnTexture[i].GetComponent<Image>().sprite = BtnSprites[0];
                    // Child 1 of each button is only switched on here, never off.
                    BtnTexture[i].transform.GetChild(1).gameObject.SetActive(true);
                    CoinsIcon[i].gameObject.SetActive(false);
                }
                else
                {
                    Text_BowPrice[i].text = "Selected     ";
                    Text_BowPrice[i].fontSize = 22;
                    BtnTexture[i].GetComponent<Image>().sprite = BtnSprites[1];
                    BtnTexture[i].transform.GetChild(1).gameObject.SetActive(true);
                    CoinsIcon[i].gameObject.SetActive(false);
                }
            }
        }

    }

    //This method will check the price of the bow weater its we can  purchase or not 
    //based on this value we are updating the algorithm 
    public void PuchaseCheck(int BowNo)
    {
        //This portion of code is to check whether we need to purchase the bow or not
        //Based on this ciondition we need to do the purchase
        char[] unlockedBows = PlayerPrefs.GetString(MyGamePrefs.Unlckd_Bows).ToCharArray();
        // Bows 2 and 3 cannot be bought with coins, only through a login or videos.
        if (BowNo == 2 || BowNo == 3)
        {
            // Index BowNo-1 must fall inside the stored string; with "10000" that means a
            // bow number from 1 to 5.
            if (unlockedBows[BowNo - 1] != '1')
            {
                if (BowNo == 2)
                {
                    //This call will open facebook connection
                    BtnAct_AdsRelated.myScript.Call_FBWithOutId();
                    //This coll will help us to ceck the login status of our user
                    CheckFConnect();
                }
                // Type 1 tells the reward-video path which unlock to use.
                if(BowNo==3)
                {
                   
                    //This call will play the reward video
                    BtnAct_AdsRelated.myScript.Call_RewardVideo(1);
                }

            }
            else
            {
                // This portion of code is to update the placeholder after successful purchase.
                for (int i = 0; i < unlockedBows.Length; i++)
                {
                    if (BowNo - 1 == i)
                    {
                        Text_BowPrice[i].text = "Selected     ";
                        PlayerPrefs.SetInt(MyGamePrefs.SelectedBow, BowNo);
                        BtnTexture[i].GetComponent<Image>().sprite = BtnSprites[1];
                        CoinsIcon[i].gameObject.SetActive(false);
                        print("Am Here");
                    }
                    else if (unlockedBows[i] == '1')
                    {
                        Text_BowPrice[i].text = "Available     ";
                        BtnTexture[i].GetComponent<Image>().sprite = BtnSprites[0];
                        CoinsIcon[i].gameObject.SetActive(false);
                    }
                }
            }
        }
       else if (unlockedBows[BowNo - 1] != '1')
        {
            //This portion of code is to chek the available gold coins count to make the final purchase
            if (PlayerPrefs.GetInt(MyGamePrefs.TotalCoins) >= BowPrices[BowNo - 1])
            {
                // Now we are making the final purchase and updating the placeholder.
                print("Bow Purchase Succes");
                // The bow is unlocked and selected before the coins are taken off.
                unlockedBows[BowNo - 1] = '1';
                PlayerPrefs.SetString(MyGamePrefs.Unlckd_Bows, new string(unlockedBows));
                PlayerPrefs.SetInt(MyGamePrefs.SelectedBow, BowNo);
                Check_BowLock();
                // The coins are debited after Check_BowLock runs; the coin text catches up on the
                // next Update. For example, 500 coins and a price of 300 leave 200.
                PlayerPrefs.SetInt(MyGamePrefs.TotalCoins, PlayerPrefs.GetInt(MyGamePrefs.TotalCoins) - BowPrices[BowNo - 1]);
            }
            else
            {
                // This portion of code is to show the store screne.
                print("Bow Purchase Failed Due to Less Coins");
                // When the player cannot afford the bow, the coin packs open instead.
                Tween_Packs.myScript.Packs_In();
            }

        }
        else
        {
            // This portion of code is to select an already unlocked bow and update the placeholders.
            for (int i = 0; i < unlockedBows.Length; i++)
            {
                // Only the tapped bow is marked Selected; the other unlocked bows are set back to
                // Available.
                if (BowNo - 1 == i)
                {
                    Text_BowPrice[i].text = "Selected     ";
                    PlayerPrefs.SetInt(MyGamePrefs.SelectedBow, BowNo);
                    BtnTexture[i].GetComponent<Image>().sprite = BtnSprites[1];
                    CoinsIcon[i].gameObject.SetActive(false);
                    print("Am Here");
                }
                else if (unlockedBows[i] == '1')
                {
                    Text_BowPrice[i].text = "Available     ";
                    BtnTexture[i].GetComponent<Image>().sprite = BtnSprites[0];
                    CoinsIcon[i].gameObject.SetActive(false);
                }
            }

        }


    }

    // This method will check the availability of the login and the on successul login
    // This method will invoke event based on the reward videos played
    public void CheckFConnect()
    {
        // Polls every 0.5 s until Facebook reports a login; once Is_OnlyOnce is set, the else
        // branch keeps polling.
        if (FB.IsLoggedIn && !Is_OnlyOnce)
        {
            // Unlocks bow 2 and shows the share popup once per instance, guarded by Is_OnlyOnce.
            OnBFBConnectSuccess();
            Is_OnlyOnce = true;
            NativePopUp.myScript.Show_FBRewardShare();
        }
        else
        {
            Invoke("CheckFConnect", 0.5f);
        }
    }
    // This method will check the after successful login event 
    public void OnBFBConnectSuccess()
    {
        //This portion of code is to find the selected bow and update the place holder
        char[] unlockedBows = PlayerPrefs.GetString(MyGamePrefs.Unlckd_Bows).ToCharArray();
        // Based on is type we update the array
        unlockedBows[1] = '1';
        // Writes the flag string back with index 1 set to '1', keeping the other flags.
        PlayerPrefs.SetString(MyGamePrefs.Unlckd_Bows, new string(unlockedBows));
        // Bow 2 becomes the selected bow straight away.
        PlayerPrefs.SetInt(MyGamePrefs.SelectedBow, 2);
        Check_BowLock();
        BtnTexture[1].transform.GetChild(1).gameObject.SetActive(true);
    }

    // This method will load the character Select level
    public void LoadGame()
    {
        // This portion of code is to stop the sound  stop page is closed in advnced.
        if (SoundsManager.myScript != null)
        {
            SoundsManager.myScript.StopAllSounds();
        }
        LoadingManager.SceneName = "CharacterSelection";
        // The target scene is stored in a static field, and the Loading scene is opened in
        // between.
        Application.LoadLevel("Loading");
    }
    // This method will load the Face capture lelve
    // By cliking this option we can Capture the image from the camera or the images directory .
    public void LoadFaceCapture()
    {
        // Stores the same value of 2 that Start writes.
        PlayerPrefs.SetInt(MyGamePrefs.CameFromFace, 2);
        LoadingManager.SceneName = "FaceCapture";
        Application.LoadLevel("Loading");
    }
    
    void CheckForVideoAvailablity()
    {
        // This portion of code is to check the state of the variaable , based on this call we can track the sate of the rward video.
        if (!PlayerPrefs.HasKey(videosKey))
        {
            // Five videos are needed to unlock bow 3 the first time.
            PlayerPrefs.SetInt(videosKey, 5);
        }
        SetVideoCount();
    }
    void SetVideoCount()
    {
        // This portion of code is to update the placeholder for the  watch  buttn inorder to unlock the arrow
        if (PlayerPrefs.GetInt(videosKey) > 0)
        {
            // Text is only written while videos remain; at 0 the old text stays until
            // Check_BowLock replaces it.
            Text_BowPrice[2].text = "Watch " + PlayerPrefs.GetInt(videosKey, 5) + " Videos to\nUnlock the Bow";
        }
    }
    // Video type is to track Clash of gems and Facebook related vidwo.
    public void WatchVideo(int type)
    {
        // Based on this call we can find whether facebook or clash  was intiated.
        selectedVideoType = GoogleMobileAdsDemoScript.myScript.SelectedRewardVideoType = type;
        // Only records the type and starts the ad; the unlock happens in watchSuccess.
        GoogleMobileAdsDemoScript.myScript.ShowRewardBasedVideo();
    }

    // This method will be called on the sucessful completion of the reward videos
    // This method will track the positive event and call the coresponding method
   
    public string watchSuccess()
    {
        Debug.Log("watchSuccess::");
        // Every successful view reduces the count by one, even after it reaches 0, so the stored
        // value can go below zero.
        int videosLeft = PlayerPrefs.GetInt(videosKey, 5);
        videosLeft--;
        PlayerPrefs.SetInt(videosKey, videosLeft);
        SetVideoCount();
        Debug.Log("Videos To watch:: " + PlayerPrefs.GetInt(videosKey, 5));
        if (PlayerPrefs.GetInt(videosKey, 5) <= 0)
        {
            
            char[] unlockedBows = PlayerPrefs.GetString(MyGamePrefs.Unlckd_Bows).ToCharArray();
            // Sets index 2, the third bow, in the unlock string.
            unlockedBows[2] = '1';
            PlayerPrefs.SetString(MyGamePrefs.Unlckd_Bows, new string(unlockedBows));
            PlayerPrefs.SetInt(MyGamePrefs.SelectedBow, 3);
            Check_BowLock();
        }
        // Returns the remaining count as a string; for example 5 becomes "4" after one view.
        return "" + PlayerPrefs.GetInt(videosKey, 5) + "";
    }
	/// <summary>
	/// The key under which PlayerPrefs keeps the remaining video count.
	/// </summary>
	public static string videosKey = "videosWatched";
}
