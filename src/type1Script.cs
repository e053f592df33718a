/*
 * Animates a hint: an arrow loops toward x 0.9 every 0.6 seconds while this object's sprite
 * changes every 1.2 seconds.
 */
using UnityEngine;

public class type1Script : MonoBehaviour {

    public GameObject arrowImg;
    public Sprite[] type1SpirteList;
    int textureCount;
	// Use this for initialization
	void Start () {
		arrowMoveMent();
        textureCount = 1;
        Invoke("changeTexture", 1.2f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void changeTexture()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = type1SpirteList[textureCount];
        // Shows indexes 1, 2, 3, 0 in turn, so type1SpirteList needs at least four sprites.
        if (textureCount < 3)
        {
            textureCount++;
        }
        else
        {
            textureCount = 0;
        }
        Invoke("changeTexture", 1.2f);
    }



    public void arrowMoveMent()
    {
        iTween.MoveTo(arrowImg, iTween.Hash("x", 0.9f, "time", 0.6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
        
    }

    public void arrowInitialPos()
    {
        // Snaps the arrow back to x 1.08 and starts the loop again.
        arrowImg.transform.position = new Vector3(1.08f, arrowImg.transform.position.y, arrowImg.transform.position.z);
        arrowMoveMent();
    }
}
