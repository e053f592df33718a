/*
 * Cycles the color of this object's Image, Text or both. A random opaque target color is picked
 * every 0.2 seconds. On each frame in between, the current color is blended toward that target.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorChange : MonoBehaviour {

    public static ColorChange myScript;
    float timeLeft = 0.0f;
    Color targetColor;

    public bool Is_Image;
    public bool Is_Text;
    void Awake(){
        myScript=this;
        
    }

    void Update () {
	// The color snaps to the target once the timer can't cover another frame. Before that, lerping
	// by deltaTime/timeLeft closes the gap evenly: with 0.05 s frames, t runs 0.25, 0.33, 0.5,
	// then the snap.
	if(timeLeft <= Time.deltaTime)
    {
        if(Is_Image==true){
            gameObject.GetComponent<Image>().color = targetColor;
        }
        if(Is_Text==true){
            gameObject.GetComponent<Text>().color = targetColor;
        }       
        targetColor = new Color(Random.value, Random.value, Random.value);
        timeLeft = 0.2f;
    }
    else
    {
        if(Is_Image==true){
            gameObject.GetComponent<Image>().color = Color.Lerp(gameObject.GetComponent<Image>().color, targetColor, Time.deltaTime / timeLeft);
            
        }
        if(Is_Text==true){
            gameObject.GetComponent<Text>().color = Color.Lerp(gameObject.GetComponent<Text>().color, targetColor, Time.deltaTime / timeLeft);
        }
        timeLeft -= Time.deltaTime;
    }
	}
}
