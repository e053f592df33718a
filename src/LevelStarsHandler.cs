/*
 * Shows the saved star rating for level _iLevelNo on the star images, writing a default of 0 when
 * no rating is saved.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelStarsHandler : MonoBehaviour 
{
    public static LevelStarsHandler myScript;
    public int _iLevelNo;
    public int _iStarCount;
    public Image[] im_Stars;
	// Use this for initialization
    void Awake()
    {
        myScript = this;
    }
	void Start () 
    {
        // GetInt returns 0 for a missing key, so this read works before the default 0 is written
        // below.
        _iStarCount = PlayerPrefs.GetInt(MyGamePrefs.LevelStars[_iLevelNo - 1]);


        if (!PlayerPrefs.HasKey(MyGamePrefs.LevelStars[_iLevelNo - 1]))
        {
            PlayerPrefs.SetInt(MyGamePrefs.LevelStars[_iLevelNo - 1], 0);
        }

        Check_Stars();
	
	}


    private void Check_Stars()
    {
        // A count of 0 hides all stars and 3 shows all. Any other value, such as 1 or 2, shows
        // exactly the first two, so at least three images are needed.
        if (_iStarCount == 0)
        {
            for (int i = 0; i < im_Stars.Length; i++)
            {
                im_Stars[i].enabled = false;
            }
        }
        else if (_iStarCount == 3)
        {
            for (int i = 0; i < im_Stars.Length; i++)
            {
                im_Stars[i].enabled = true;
            }
        }
        else 
        {
            im_Stars[0].enabled = true;
            im_Stars[1].enabled = true;
            im_Stars[2].enabled = false;
        }
    }
}
