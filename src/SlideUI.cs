/*
 * Slides a UI element's anchored position with iTween. ValueTo tweens from the current position to
 * a target and calls MoveCanvasElement on each update to apply the new value. The RectTransform is
 * cached in OnEnable, so the object must be enabled before sliding.
 */
using UnityEngine;

public class SlideUI : MonoBehaviour {
	RectTransform mRect_this;
	public iTween.EaseType easeTypeSlide;
	public iTween.LoopType looptypeSlide;
	// Use this for initialization
	void OnEnable () {
		mRect_this = gameObject.GetComponent<RectTransform> ();
	}
	void Start () {
		
	}
	
	public void SetSlideValue(float _time,float _delay,Vector3 _moveTo)
	{
		SlideUICall (_time, _delay, mRect_this, _moveTo);
	}

	public void SlideUICall(float animationTime, float animationDelay, RectTransform UIobject, Vector2 _targetPosition) {
		
		// "from" is read at call time, so a slide started mid-tween begins wherever the element
		// currently is.
		iTween.ValueTo(gameObject, iTween.Hash(
			"from", mRect_this.anchoredPosition,
			"to", _targetPosition, 
			"time", animationTime, 
			"delay", animationDelay,
			"onupdatetarget",gameObject,
			"onupdate", "MoveCanvasElement", 
			"loopType", looptypeSlide, 
			"easeType", easeTypeSlide));
	}
	public void MoveCanvasElement(Vector2 position)
	{
		mRect_this.anchoredPosition = position;
	}
}
