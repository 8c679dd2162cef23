/*
 * Drives the 3D figure from touch input: horizontal drags shift a target yaw that LateUpdate eases
 * the figure toward, and taps either dismiss the help overlay or select a body-part collider. A
 * selection sets the exercise button group and header text and is remembered so
 * SetLastChosenHotspot can replay it. Other classes pause the easing through stopSmoothing and
 * resync it with ResetYaw.
 */
using UnityEngine;

public class TouchManager : MonoBehaviour
{
	public ExerciseManager	EM;
	public MainManager		MM;
	public HelpOverlay		HO;
	public RadialManager	RM;

	public GameObject ExerciseContainer;
	public GameObject HelpOverlay;
	public GameObject Human;

	public UILabel	HeaderLabel;
	public UILabel	ScheduleHeaderLabel;

	public float	YawSensitivity = 45.0f;
	/// <summary>
	/// Scales the per-frame easing factor in Apply; higher values close the gap to idealYaw faster.
	/// </summary>
	public float 	SmoothSpeed = 10f;

	public bool		stopSmoothing;

	GameObject		LastChosenHotspot;
	Vector2			direction;

	string			catagory;
	/// <summary>
	/// yaw is the angle currently shown, idealYaw the target that drags move, and yawX a fixed
	/// pitch used by Apply.
	/// </summary>
	float			yaw;
	float			yawX;
	float			idealYaw;
	float			nextDragTime;

	void Start()
	{
		yaw = idealYaw = Human.transform.eulerAngles.y;

		Apply();
	}
	void LateUpdate() // With a smooth version for both gestures,
	{				  // we apply the changes in LateUpdate() as the gestures will update yaw in Update()
		if(!stopSmoothing)
		{
			Apply();
		}
	}

	/// <summary>
	/// Snaps both yaw values to the figure's current angle, so easing resumes from where an outside
	/// rotation left it instead of turning it back.
	/// </summary>
	public void ResetYaw(float yawX)
	{
		this.yawX = yawX;
		yaw = idealYaw = Human.transform.eulerAngles.y;
	}

	/// <summary>
	/// While the help overlay is active a tap only dismisses it and never selects a hotspot.
	/// </summary>
	public void OnTap(TapGesture tap)
	{
		if(tap == null)
		{
			Debug.Log("Tapgesture = null!");
		}
		else if(HelpOverlay.activeSelf)
		{
			HO.OverlayClicked();
		}
		else
		{
			Clicked(tap.Selection);
		}
	}
	
	public void OnDrag(DragGesture gesture)
	{	
		direction = gesture.TotalMove.normalized;
		FingerGestures.SwipeDirection type = FingerGestures.GetSwipeDirection(direction);
		
		// only take swipes to the left or to the right
		int mask = (int) (FingerGestures.SwipeDirection.Left | FingerGestures.SwipeDirection.Right);
		// Only left or right swipes move the target; for example, a frame moving 2 cm right lowers
		// idealYaw by 2 × 45 = 90 degrees, which Apply then eases toward.
		if ((((int) type) & mask) > 0)
		{
			// avoid issues by making sure each swipe won't be taken into account more than once
			if (Time.time < nextDragTime)
			{
				return;
			}
			
			// update idealYaw based on the swipe direction
			idealYaw -= gesture.DeltaMove.x.Centimeters() * YawSensitivity;
		}
	}

	public void SetLastChosenHotspot()
	{
		if(LastChosenHotspot != null)
			Clicked(LastChosenHotspot);
	}

	public GameObject GetLastChosenHotspot()
	{
		return LastChosenHotspot;
	}

	/// <summary>
	/// Left and right colliders of a pair give the same button group and header; an unrecognised
	/// name changes neither, yet the header is still rewritten with the previous category.
	/// </summary>
	public void Clicked(GameObject obj)
	{
		if(obj != null)
		{
			// PlayerPrefs.GetInt returns 0 for a missing Schedule key, so by default the exercise
			// container is shown.
			if(PlayerPrefs.GetInt("Schedule") == 0)
				ExerciseContainer.SetActive(true);

			switch(obj.name)
			{
			case "ShoulderColliderLeft":
				EM.SetButtons(0);
				catagory = Language.Get("HeaderLabel1");
				LastChosenHotspot = obj;
				break;

			case "ShoulderColliderRight":
				EM.SetButtons(0);
				catagory = Language.Get("HeaderLabel1");
				LastChosenHotspot = obj;
				break;

			case "BackCollider":
				EM.SetButtons(1);
				catagory = Language.Get("HeaderLabel4");
				LastChosenHotspot = obj;
				break;

			case "NeckCollider":
				EM.SetButtons(2);
				catagory = Language.Get("HeaderLabel2");
				LastChosenHotspot = obj;
				break;

			case "ElbowColliderLeft":
				EM.SetButtons(3);
				catagory = Language.Get("HeaderLabel3");
				LastChosenHotspot = obj;
				break;

			case "ElbowColliderRight":
				EM.SetButtons(3);
				catagory = Language.Get("HeaderLabel3");
				LastChosenHotspot = obj;
				break;

			case "KneeColliderLeft":
				EM.SetButtons(4);
				catagory = Language.Get("HeaderLabel5");
				LastChosenHotspot = obj;
				break;

			case "KneeColliderRight":
				EM.SetButtons(4);
				catagory = Language.Get("HeaderLabel5");
				LastChosenHotspot = obj;
				break;

			case "CalveColliderLeft":
				EM.SetButtons(5);
				catagory = Language.Get("HeaderLabel7");
				LastChosenHotspot = obj;
				break;

			case "CalveColliderRight":
				EM.SetButtons(5);
				catagory = Language.Get("HeaderLabel7");
				LastChosenHotspot = obj;
				break;

			case "HipColliderLeft":
				EM.SetButtons(6);
				catagory = Language.Get("HeaderLabel6");
				LastChosenHotspot = obj;
				break;

			case "HipColliderRight":
				EM.SetButtons(6);
				catagory = Language.Get("HeaderLabel6");
				LastChosenHotspot = obj;
				break;

			case "AnkleColliderLeft":
				EM.SetButtons(7);
				catagory = Language.Get("HeaderLabel14");
				LastChosenHotspot = obj;
				break;

			case "AnkleColliderRight":
				EM.SetButtons(7);
				catagory = Language.Get("HeaderLabel14");
				LastChosenHotspot = obj;
				break;
			}
			
			// A Schedule value other than 0 or 1 leaves both headers unchanged.
			if(PlayerPrefs.GetInt("Schedule") == 0)
			{
				HeaderLabel.text = catagory;
			}
			else if(PlayerPrefs.GetInt("Schedule") == 1)
			{
				ScheduleHeaderLabel.text = catagory;
			}
		}
	}
	
	/// <summary>
	/// Mathf.Lerp clamps its factor to 1; at 60 fps with SmoothSpeed 10 the factor is about 0.17,
	/// so a 90-degree gap shrinks by roughly 15 degrees in the first frame.
	/// </summary>
	void Apply()
	{
		// Apply horizontal orbiting to target
		yaw = Mathf.Lerp(yaw, idealYaw, Time.deltaTime * SmoothSpeed);
		Human.transform.rotation = Quaternion.Euler(yawX, yaw, 0);
	}
}
