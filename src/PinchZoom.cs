using UnityEngine;

/// <summary>
/// Two-finger pinch scales Target in x/y within MinScale..MaxScale and rolls it around z.
/// </summary>
public class PinchZoom : MonoBehaviour 
{
	public GameObject Target;
	public float MaxScale;
	public float MinScale;
	public float perspectiveZoomSpeed = 0.5f;        // The rate of change of the field of view in perspective mode.
	public float orthoZoomSpeed = 0.5f;        // The rate of change of the orthographic size in orthographic mode.
	
	void Update()
	{
		// If there are two touches on the device...
		if(Input.touchCount == 2)
		{
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;

			// Positive diff means the fingers moved closer. If the gap goes from 200 px to 180 px,
			// diff is 20 and x/y shrink by 20 * 0.5 = 10 this frame.
			Target.transform.localScale = new Vector3(Target.transform.localScale.x - deltaMagnitudeDiff * orthoZoomSpeed,
			                                          Target.transform.localScale.y - deltaMagnitudeDiff * orthoZoomSpeed,
			                                          Target.transform.localScale.z
			                                          );

			// Only x and y are clamped, and z is left alone. MinScale must not exceed MaxScale.
			Target.transform.localScale = new Vector3(Mathf.Clamp(Target.transform.localScale.x,MinScale,MaxScale),
			                                          Mathf.Clamp(Target.transform.localScale.y,MinScale,MaxScale),
			                                          Target.transform.localScale.z
			                                          );


			// Also rolls by 0.01 degree per pixel of diff, so spreading the fingers by 100 px adds
			// 1 degree to z.
			Target.transform.localEulerAngles = new Vector3(Target.transform.localEulerAngles.x,
			                                                Target.transform.localEulerAngles.y,
			                                                Target.transform.localEulerAngles.z - deltaMagnitudeDiff * 0.01f);
		}
	}
}
