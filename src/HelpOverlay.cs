/*
 * Runs a help overlay over the 3D figure. The figure's colliders and main buttons stay off until
 * the overlay is tapped in any non-landscape orientation; then the panel fades out, the figure
 * spins one full turn, and TurnOff restores input. TouchManager calls OverlayClicked on taps while
 * the overlay is active, and this class pauses TouchManager's smoothing during the spin so the two
 * do not both set the figure's rotation.
 */
using Holoville.HOTween;
using UnityEngine;

public class HelpOverlay : MonoBehaviour
{
	public SettingsManager	SM;
	public DragRecognizer 	dragger;
	public RotationDetection rotation;
	public TouchManager		TM;

	public UITexture		HelpO;
	public GameObject		HelpPanel;
	public GameObject		HomeButton;
	public GameObject		RadialButtons;

	public SphereCollider[] HumanColliders;
	public GameObject		Human;

	LanguageCode			code;
	EventDelegate			evi;
	EventDelegate			evi02;

	void Awake()
	{
		code = Language.CurrentLanguage();
		SetHelpOverlay();
	}

	public void Start()
	{
		evi = new EventDelegate(this, "RotateHuman");
		// One-shot delegates are removed after they fire once, so a later fade on HelpPanel does
		// not restart the spin.
		evi.oneShot = true;

		evi02 = new EventDelegate(this, "TurnOff");
		evi02.oneShot = true;

		SetColliders(false);
	}

	public void OverlayClicked()
	{
		if(rotation.GetOrientation() != DeviceOrientation.LandscapeRight && rotation.GetOrientation() != DeviceOrientation.LandscapeLeft)
		{
			TweenAlpha.Begin(HelpPanel, SM.GetTweenSpeed(), 0).AddOnFinished(evi);
			HomeButton.SetActive(true);	
			RadialButtons.SetActive(true);
		}
	}

	void SetHelpOverlay()
	{
		switch (code)
		{
			case LanguageCode.NL :
			break;
			
			case LanguageCode.EN :
			break;		
		}
	}

	void SetiPhoneGeneration()
	{

	}

	void SetColliders(bool state)
	{
		foreach(SphereCollider col in HumanColliders)
		{
			col.enabled = state;
		}

		HomeButton.SetActive(state);	
		RadialButtons.SetActive(state);	
	}

	//Tween Human a full turn and turn the overlay off when done
	void RotateHuman()
	{

		TM.stopSmoothing = true;
		HOTween.To(Human.transform, 1.0f, new TweenParms().Prop("rotation", new Vector3(0, 360,0), true)
		                                                  .OnComplete (TurnOff));
	}

	void TurnOff()
	{
		// Re-reading the figure's yaw here keeps TouchManager from easing it back to the pre-spin
		// angle once smoothing resumes.
		TM.ResetYaw(0);
	
		TM.stopSmoothing = false;
		SetColliders(true);
		dragger.enabled = true;
		HelpPanel.SetActive(false);	
		
		Screen.orientation = ScreenOrientation.AutoRotation;
	}

}
