/*
 * Holds shared presentation settings: tween speeds set in the inspector, the 3D camera, and fixed
 * vectors for the camera pose, ground position and collapsed panel scale, all exposed through
 * getters. On start it deletes the saved "Schedule" preference, sets the target frame rate to 60
 * and records the camera's field of view as the default.
 */
using UnityEngine;

public class SettingsManager : MonoBehaviour 
{
	public Camera Cam3D;
	public float TweenSpeed;
	public float RadialTweenSpeed;
	private float defaultFOV;
	
	public GameObject Ground;
	
	private static Vector3 GroundVector = new Vector3(0, -1.078804f, 1.4f);
	/// <summary>
	/// This is the near-zero scale that SelectExerciseManager shrinks its panel to when closing.
	/// </summary>
	private static Vector3 StartPanelScale = new Vector3(0.001f,0.001f,0.001f);
	private static Vector3 DefaultCameraPosition = new Vector3(0, 0.320000f, -1.767606f) ;
	private static Vector3 DefaultCameraRotation = new Vector3(4f, 0f,0f);
	
	private void Start()
	{
		// Runs each time this component starts, so a stored "Schedule" value does not carry into
		// the session.
		PlayerPrefs.DeleteKey("Schedule");
		Application.targetFrameRate = 60;
		// Captures whatever field of view the camera has at start. The DefaultFOV setter can
		// replace it later.
		defaultFOV = Cam3D.fieldOfView;
	}
	
	public float DefaultFOV
	{
		get{ return defaultFOV; }
		set{defaultFOV = value; }
	}
	
	public Vector3 GetDefaultCameraPosition()
	{
		return DefaultCameraPosition;
	}
	
	public Vector3 GetDefaultCameraRotation()
	{
		return DefaultCameraRotation;
	}
	
	public Vector3 GetDefaultGroundVector()
	{
		return GroundVector;
	}
	
	public float GetTweenSpeed()
	{
		return TweenSpeed;
	}
	
	public float GetRadialTweenSpeed()
	{
		return RadialTweenSpeed;
	}
	
	public Vector3 GetStartPanelScale()
	{
		return StartPanelScale;
	}
}
