/*
 * Slides this object to x 100 after a long right drag and back to x 0 after a long left drag, each
 * over 0.1 seconds.
 */
using UnityEngine;

public class Dragger : MonoBehaviour
{
	EventDelegate	evi;

	float			yPos;
	
	void OnDrag()
	{
		// Clearing the click notification stops the drag from also counting as a click when the
		// touch is released.
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.None;

		if(UICamera.currentTouch.totalDelta.x > 200 && UICamera.currentTouch.totalDelta.y < 10)
			TweenButtonDelete();
		
		if(UICamera.currentTouch.totalDelta.x < -200)
			TweenButtonBack();		
	}
	
	void TweenButtonDelete()
	{
		yPos = transform.localPosition.y;
		TweenPosition.Begin(this.gameObject, 0.1f, new Vector3(100, yPos, 0));	
	}

	void TweenButtonBack()
	{
		TweenPosition.Begin(this.gameObject, 0.1f, new Vector3(0,transform.localPosition.y,transform.localPosition.z));
	}
}
