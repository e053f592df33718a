/*
 * Pulses the MGIcon scale and moves two spark objects around a rectangle in mirror image, using
 * chains of Invoke calls where each step schedules the next. The rectangle is fixed from this
 * object's position at Start.
 */
using UnityEngine;

public class type3Script : MonoBehaviour {

    public GameObject type3Spark1,type3Spark2, MGIcon;
    float sparkMoveSpeed;
    float posX, posY;

	// Use this for initialization
	void Start () {
    posX = transform.position.x;
        // Edges are relative to posY; with y at 0, posY is -0.9, so the lower edge sits at -0.42
        // and the upper edge at 0.35.
        posY = transform.position.y - 0.9f;
        print("pos::" + posX + "::" + posY);
        scaleOut();
        // Must be set before moveTo1, because it sets both the tween times and the delay before
        // each next step.
        sparkMoveSpeed = 1f;
        moveTo1();
    
	}

    // Update is called once per frame
    void Update () {
	
	}


    public void scaleIn()
    {
        // The icon scale alternates between 1 and 0.7 every 0.5 seconds.
        Invoke("scaleOut", 0.5f);
        iTween.ScaleTo(MGIcon, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "easetype", iTween.EaseType.linear));
    }

    public void scaleOut()
    {
        Invoke("scaleIn", 0.5f);
        iTween.ScaleTo(MGIcon, iTween.Hash("x", 0.7f, "y", 0.7f, "time", 0.5f, "easetype", iTween.EaseType.linear));
    }

    public void moveTo1()
    {
        // Steps 1 to 4 move the sparks horizontally for 1 second and then vertically for 0.5
        // seconds, twice, so one loop takes 3 seconds; the two sparks always move in opposite x
        // directions.
        Invoke("moveTo2", sparkMoveSpeed);
        iTween.MoveTo(type3Spark1, iTween.Hash("x", posX-1.18f, "time", sparkMoveSpeed, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(type3Spark2, iTween.Hash("x", posX +1.13f, "time", sparkMoveSpeed, "easetype", iTween.EaseType.linear));
    }

    public void moveTo2()
    {
        Invoke("moveTo3", sparkMoveSpeed/2);
        iTween.MoveTo(type3Spark1, iTween.Hash("y", posY + 0.48f, "time", sparkMoveSpeed/2, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(type3Spark2, iTween.Hash("y", posY + 0.48f, "time", sparkMoveSpeed / 2, "easetype", iTween.EaseType.linear));
    }

    public void moveTo3()
    {
        Invoke("moveTo4", sparkMoveSpeed);
        iTween.MoveTo(type3Spark1, iTween.Hash("x", posX + 1.13f, "time", sparkMoveSpeed, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(type3Spark2, iTween.Hash("x", posX -1.18f, "time", sparkMoveSpeed, "easetype", iTween.EaseType.linear));
    }

    public void moveTo4()
    {
        Invoke("moveTo1",sparkMoveSpeed / 2);
        iTween.MoveTo(type3Spark1, iTween.Hash("y", posY + 1.25f, "time", sparkMoveSpeed / 2, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(type3Spark2, iTween.Hash("y", posY + 1.25f, "time", sparkMoveSpeed / 2, "easetype", iTween.EaseType.linear));
    }

}
