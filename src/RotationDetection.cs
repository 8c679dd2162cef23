/*
 * Polls the device orientation each frame and, only when it changes and the help screen is hidden,
 * repositions the view for the current animation and shows the UI in portrait or hides it in
 * landscape. HelpOverlay reads the last polled value through GetOrientation.
 */
using UnityEngine;

public class RotationDetection : MonoBehaviour
{
	DeviceOrientation currentOrientation;
	DeviceOrientation orientation;

	public ScreenPositionManager SPM;
	public AnimationManager AM;
	public GameObject UIRoot;
	public GameObject[] HotSpots;
	public GameObject[] Colliders;
	public GameObject HelpScreen;

	void Start()
	{
	}

	void Update()
	{
		orientation = Input.deviceOrientation;

		// The new value is recorded even while the help screen is shown, so a turn made then is
		// not applied after the screen closes.
		if(currentOrientation != orientation)
		{
			currentOrientation = orientation;

			if(!HelpScreen.activeSelf)
			{
				// FaceUp, FaceDown and Unknown match no case and leave the layout as it is.
				switch(orientation)
				{
				case DeviceOrientation.LandscapeRight :
					SPM.SetScreenPosition(AM.GetCurrentAnimation(), false);
					DisableGUI();
					break;
				case DeviceOrientation.LandscapeLeft :
					SPM.SetScreenPosition(AM.GetCurrentAnimation(), false);
					DisableGUI();
					break;
				case DeviceOrientation.Portrait :
					SPM.SetScreenPosition(AM.GetCurrentAnimation(), true);
					EnableGUI();
					break;
				case DeviceOrientation.PortraitUpsideDown :
					SPM.SetScreenPosition(AM.GetCurrentAnimation(), true);
					EnableGUI();
					break;
				}
			}

		}

	}

	public DeviceOrientation GetOrientation()
	{
		return orientation;
	}
	void DisableGUI()
	{

		UIRoot.SetActive(false);
		SetHotSpotState(false);
		SetHotSpotColliders(false);

	}

	void EnableGUI()
	{
		UIRoot.SetActive(true);

		SetHotSpotState(true);
		SetHotSpotColliders(true);

	}

	void SetHotSpotState(bool state)
	{
		foreach(GameObject go in HotSpots)
		{
			go.SetActive(state);
		}
	}

	void SetHotSpotColliders(bool state)
	{
		foreach(GameObject go in Colliders)
		{
			go.SetActive(state);
		}
	}
}
