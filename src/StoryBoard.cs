/*
 * Plays a slideshow: each image waits Delay seconds, fades out over 2 s, then the next image fades
 * in over 1 s while the next wait starts; after the last image the Image is disabled.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class StoryBoard : MonoBehaviour
{
	public Sprite[] allImgs;
	
	public Image mainImage;

	public Canvas boardCanvas;
	
	private int imgIndex;
	
	public float Delay=2f;
	
	private Color clr;
	
	void Awake()
	{
		mainImage.sprite = allImgs[0];
		
		StartCoroutine (ShowImage (Delay));
	}

	IEnumerator ShowImage(float _delay)
	{
		yield return new WaitForSeconds (_delay);
	
		iTween.ValueTo(gameObject, iTween.Hash("from",1,"to",0,"time", 2,"onupdate", "UpdateVal","oncomplete", "OnComplete", "oncompletetarget", gameObject));
		clr= mainImage.color;
	}
	
	
	void UpdateVal(float val)
	{
		clr.a = val;
		mainImage.color = clr;
		
	}
	
	void OnComplete()
	{
		imgIndex++;
		
		if(imgIndex >= allImgs.Length)
		{
			mainImage.enabled=false;
		}
		else
		{
			mainImage.sprite = allImgs[imgIndex];
			
			iTween.ValueTo(gameObject, iTween.Hash("from",0,"to",1,"time", 1,"onupdate", "UpdateVal"));
			
			
			StartCoroutine (ShowImage (Delay));
		}
	}
	
	
	/// <summary>
	/// Only disables the canvas; imgIndex and the tween chain are left untouched.
	/// </summary>
	public void SkipStoryBoard()
	{
		boardCanvas.enabled=false;
	}
	
	void Update(){
	
	}
}
