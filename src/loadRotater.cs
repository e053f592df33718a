/*
 * Spins its object every frame, cycles a dotted loading label, and fades in a background.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour
{
    public GameObject bg;
    public TextMesh loadingTxt;

    void Awake()
    {
      if(loadingTxt)
      {
      	loadingTxt.text = "Loading.";
      	 InvokeRepeating("loadingprogress", 1f, 0.5f);
      }
      if(bg)
      {
      	iTween.FadeFrom(bg,iTween.Hash("a",0,"time",2,"delay",1));
      }
    }
    void Update()
    {
        transform.Rotate(Vector3.back * 3);
    }
    void loadingprogress()
    {
        	loadingTxt.text += ".";
      		// The text grows from 8 characters to 9, then 10, and reaching 11 resets it to
      		// "Loading.", so at most three dots are ever shown.
      		if(loadingTxt.text.Length>10)
      		{
      			 loadingTxt.text = "Loading.";
      		}
    }
}
