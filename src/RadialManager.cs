/*
 * Opens and closes a radial menu. RadialButtons[0] is the home button, which turns to -45 degrees
 * when the menu opens and back to 0 when it closes. Buttons 1 to 4 fly out to fixed positions and
 * back to the centre with staggered delays. HomeButtonPressed records whether the menu is open,
 * and the open and close methods set it after they tween. Button 4 is enabled only when
 * TouchManager has a last chosen hotspot.
 */
using UnityEngine;

public class RadialManager : MonoBehaviour {

	public GameObject[]RadialButtons;
	public TapRecognizer tapper;
	public SettingsManager SM;
	public TouchManager TM;
	public SphereCollider CalfeCollider;
	public SphereCollider AnkleCollider;

	/// <summary>
	/// True while the menu is open; TweenHomeButton reads it, so it is updated only after that
	/// call.
	/// </summary>
	bool HomeButtonPressed;
	/// <summary>
	/// Calf collider state saved on opening; the ankle collider is restored from this same value.
	/// </summary>
	bool hotspotsWereOn;

	/// <summary>
	/// Toggle: opens when the menu is closed, closes it when open.
	/// </summary>
	public void HomeButton(){
		if(HomeButtonPressed == false){
			TweenRadialOpen();
		}else{
			TweenRadialClosed();
		}
	}

	void TweenRadialOpen(){		
		// The calf and ankle hotspot colliders are turned off while the menu is open, so taps on
		// the menu cannot select those hotspots. Closing turns them back on if they were on, or if
		// the scene was reset meanwhile; during an exercise they stay off.
		hotspotsWereOn = CalfeCollider.enabled;
		CalfeCollider.enabled = false;
		AnkleCollider.enabled = false;
		// Button 4 is disabled when there is no last chosen hotspot to go back to.
		if(TM.GetLastChosenHotspot() == null){
			RadialButtons[4].GetComponent<UIButton>().isEnabled = false;
		}else{
			RadialButtons[4].GetComponent<UIButton>().isEnabled = true;
		}
		TweenHomeButton();
		// Targets lie on an arc of radius about 183 to 196, from straight up at (-13.5, 195) to
		// straight right at (195, -12). Each button is delayed 0.15 seconds after the previous
		// one.
		Holoville.HOTween.HOTween.To(RadialButtons[1].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(-13.5f, 195.0f, 0.0f)).Delay(0.0f).Ease (Holoville.HOTween.EaseType.EaseOutBack));
		Holoville.HOTween.HOTween.To(RadialButtons[2].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(88.0f, 162.0f, 0.0f)).Delay(0.15f).Ease (Holoville.HOTween.EaseType.EaseOutBack));
		Holoville.HOTween.HOTween.To(RadialButtons[3].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(161.0f, 88.0f, 0.0f)).Delay(0.3f).Ease (Holoville.HOTween.EaseType.EaseOutBack));
		Holoville.HOTween.HOTween.To(RadialButtons[4].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(195.0f, -12.0f, 0.0f)).Delay(0.45f).Ease (Holoville.HOTween.EaseType.EaseOutBack));
		HomeButtonPressed = true;
	}

	public void TweenRadialClosed(){
		TweenHomeButton();
		// Buttons return to the centre in reverse order, 4 first and 1 last, with the same
		// 0.15-second steps.
		Holoville.HOTween.HOTween.To(RadialButtons[4].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(0.0f, 0.0f, 0.0f)).Delay(0f).Ease (Holoville.HOTween.EaseType.EaseInBack));
		Holoville.HOTween.HOTween.To(RadialButtons[3].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(0.0f, 0.0f, 0.0f)).Delay(0.15f).Ease (Holoville.HOTween.EaseType.EaseInBack));
		Holoville.HOTween.HOTween.To(RadialButtons[2].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(0.0f, 0.0f, 0.0f)).Delay(0.3f).Ease (Holoville.HOTween.EaseType.EaseInBack));
		Holoville.HOTween.HOTween.To(RadialButtons[1].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(0.0f, 0.0f, 0.0f)).Delay(0.45f).Ease (Holoville.HOTween.EaseType.EaseInBack));
		CalfeCollider.enabled = CalfeCollider.enabled || hotspotsWereOn;
		AnkleCollider.enabled = AnkleCollider.enabled || hotspotsWereOn;
		HomeButtonPressed = false;
	}
	
	/// <summary>
	/// Closes the menu without the home button toggle. The home button rotates back, and the calf
	/// and ankle colliders come back as they were, only if the menu was actually open.
	/// </summary>
	public void TweenRadialClosedWithoutHome(){
		if(HomeButtonPressed == true){
			TweenHomeButton();
			CalfeCollider.enabled = CalfeCollider.enabled || hotspotsWereOn;
			AnkleCollider.enabled = AnkleCollider.enabled || hotspotsWereOn;
		}
		// The buttons are tweened to the centre whether or not the menu was open; for a closed
		// menu they are already there.
		Holoville.HOTween.HOTween.To(RadialButtons[4].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(0.0f, 0.0f, 0.0f)).Delay(0f).Ease (Holoville.HOTween.EaseType.EaseInBack));
		Holoville.HOTween.HOTween.To(RadialButtons[3].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(0.0f, 0.0f, 0.0f)).Delay(0.15f).Ease (Holoville.HOTween.EaseType.EaseInBack));
		Holoville.HOTween.HOTween.To(RadialButtons[2].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(0.0f, 0.0f, 0.0f)).Delay(0.3f).Ease (Holoville.HOTween.EaseType.EaseInBack));
		Holoville.HOTween.HOTween.To(RadialButtons[1].transform, SM.GetRadialTweenSpeed (), new Holoville.HOTween.TweenParms ().Prop ("localPosition", new Vector3(0.0f, 0.0f, 0.0f)).Delay(0.45f).Ease (Holoville.HOTween.EaseType.EaseInBack));
		HomeButtonPressed = false;
	}

	public bool GetHomePressed(){
		return HomeButtonPressed;
	}

	/// <summary>
	/// The direction depends on the flag before it changes: false means the menu is opening, so the
	/// button turns to -45 degrees, and true turns it back to 0. TweenRadialOpen and
	/// TweenRadialClosed therefore call it before they update the flag.
	/// </summary>
	void TweenHomeButton(){
		if(HomeButtonPressed == false){
			Holoville.HOTween.HOTween.To(RadialButtons[0].transform, SM.GetTweenSpeed(), new Holoville.HOTween.TweenParms().Prop ("localRotation", new Vector3 (0f, 0f, -45f)));
		}else{
			Holoville.HOTween.HOTween.To(RadialButtons[0].transform, SM.GetTweenSpeed(), new Holoville.HOTween.TweenParms().Prop ("localRotation", new Vector3 (0, 0, 0)));

		}

	}
}
