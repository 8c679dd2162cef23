// Stand-in for the FingerGestures plug-in: the tap and drag recognizers, the screen raycaster, the
// gestures the player hands to OnTap and OnDrag, swipe directions and Centimeters().
using UnityEngine;

public class TapRecognizer : MonoBehaviour { }

public class DragRecognizer : MonoBehaviour { }

public class ScreenRaycaster : MonoBehaviour { }

public class TapGesture
{
	/// <summary>The object whose collider was hit, or null.</summary>
	public GameObject Selection;
}

public class DragGesture
{
	public Vector2 TotalMove;
	public Vector2 DeltaMove;
}

public static class FingerGestures
{
	[System.Flags]
	public enum SwipeDirection { None = 0, Right = 1, Left = 2, Up = 4, Down = 8 }

	/// <summary>The main direction of a normalized move: horizontal when it is wider than high.</summary>
	public static SwipeDirection GetSwipeDirection(Vector2 dir)
	{
		if (dir.x == 0 && dir.y == 0) return SwipeDirection.None;
		if (System.Math.Abs(dir.x) > System.Math.Abs(dir.y))
			return dir.x > 0 ? SwipeDirection.Right : SwipeDirection.Left;
		return dir.y > 0 ? SwipeDirection.Up : SwipeDirection.Down;
	}
}

public static class FingerGesturesExtensions
{
	/// <summary>Screen dots per inch the player assumes.</summary>
	public const float Dpi = 160f;

	public static float Centimeters(this float pixels)
	{
		return pixels / Dpi * 2.54f;
	}
}
