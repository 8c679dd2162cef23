// Stand-in for the NGUI plug-in: the widgets, button, grid, scroll view, input, slider, UICamera's
// current touch, EventDelegate, the three tweens and NGUITools.AddChild, as the app's scripts call
// them. Nothing is drawn; player/'s `show` reads these objects.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public class AnchorPoint
	{
		public Transform target;
		public int absolute;
	}

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint();
	public float alpha = 1f;

	/// <summary>
	/// Both do nothing: the anchors are stored but never move a widget, while NGUI recomputes the
	/// widget's rectangle from them.
	/// </summary>
	public void ResetAnchors() { }
	public void UpdateAnchors() { }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UITexture : UIWidget { }

public class UIButton : MonoBehaviour
{
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public Color hover = Color.white;
	public Color pressed = Color.white;
	public Color disabledColor = Color.white;
	public bool isEnabled = true;

	Color mDefault = Color.white;
	Color mStarting = Color.white;
	bool mSet;
	Color? mColor;

	/// <summary>The first colour given is the one the button started with.</summary>
	public Color defaultColor
	{
		get { return mDefault; }
		set
		{
			if (!mSet) { mSet = true; mStarting = value; }
			mDefault = value;
		}
	}

	/// <summary>The tint on screen.</summary>
	public Color color { get { return mColor ?? mStarting; } }
	public bool tinted { get { return color != mStarting; } }

	public void UpdateColor(bool instant) { mColor = isEnabled ? mDefault : disabledColor; }

	public void ResetDefaultColor()
	{
		defaultColor = mStarting;
		UpdateColor(true);
	}

	void OnClick()
	{
		if (!isEnabled) return;
		var previous = current;
		current = this;
		try { EventDelegate.Execute(onClick); }
		finally { current = previous; }
	}
}

public class UIGrid : MonoBehaviour
{
	public bool repositionNow;
	public float cellHeight = 100f;

	public List<Transform> GetChildList()
	{
		return transform.children.ToList();
	}

	/// <summary>Orders the children by name and lays them out top to bottom.</summary>
	public void Reposition()
	{
		// This always sorts by name and always stacks children downward by cellHeight; NGUI's grid
		// sorts only when its sorting option asks for it and follows its arrangement and cell
		// width.
		var sorted = transform.children.OrderBy(t => t.name, System.StringComparer.Ordinal).ToList();
		transform.children.Clear();
		transform.children.AddRange(sorted);
		for (int i = 0; i < sorted.Count; i++)
			sorted[i].localPosition = new Vector3(sorted[i].localPosition.x, -i * cellHeight, 0);
	}

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	/// <summary>
	/// Does nothing here, while NGUI moves the scrolled content back to its start position.
	/// </summary>
	public void ResetPosition() { }
}

public class UIInput : MonoBehaviour
{
	public static UIInput current;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	string mValue = "";

	public string value
	{
		get { return mValue; }
		set { mValue = value ?? ""; }
	}

	/// <summary>The user types the text and presses return.</summary>
	public void Submit(string text)
	{
		value = text;
		current = this;
		try { EventDelegate.Execute(onSubmit); }
		finally { current = null; }
	}
}

public class UIProgressBar : MonoBehaviour
{
	public static UIProgressBar current;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue;

	public float value
	{
		get { return mValue; }
		set
		{
			// Runs onChange on every set, even when the clamped value is unchanged, while NGUI's
			// setter fires only when the value changes.
			mValue = System.Math.Clamp(value, 0f, 1f);
			current = this;
			try { EventDelegate.Execute(onChange); }
			finally { current = null; }
		}
	}
}

public class UISlider : UIProgressBar { }

public class UICamera : MonoBehaviour
{
	public enum ClickNotification { None, Always }

	public class MouseOrTouch
	{
		public ClickNotification clickNotification = ClickNotification.Always;
		public Vector2 totalDelta;
	}

	public static MouseOrTouch currentTouch = new MouseOrTouch();
}

public class EventDelegate
{
	public delegate void Callback();

	MonoBehaviour mTarget;
	string mMethodName;
	Callback mCallback;
	public bool oneShot;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
	}

	public EventDelegate(Callback call) { mCallback = call; }

	public void Execute()
	{
		if (mCallback != null) mCallback();
		else if (mTarget != null) Engine.Call(mTarget, mMethodName, null, true);
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (var del in list.ToList())
		{
			if (del.oneShot) list.Remove(del);
			del.Execute();
		}
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		list.Add(new EventDelegate(callback));
	}
}

public abstract class UITweener : MonoBehaviour
{
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	public float duration;
	float mElapsed;

	public void AddOnFinished(EventDelegate del) { onFinished.Add(del); }

	protected abstract void Sample(float factor);

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener, new()
	{
		var tween = go.GetComponent<T>() ?? go.AddComponent<T>();
		tween.duration = duration;
		tween.mElapsed = 0;
		tween.enabled = true;
		return tween;
	}

	/// <summary>A zero duration applies the end value at once.</summary>
	protected T Ready<T>() where T : UITweener
	{
		if (duration <= 0f) Finish();
		return (T)this;
	}

	void Update()
	{
		mElapsed += Time.deltaTime;
		if (mElapsed >= duration) Finish();
		else Sample(mElapsed / duration);
	}

	void Finish()
	{
		Sample(1f);
		enabled = false;
		EventDelegate.Execute(onFinished);
	}
}

public class TweenAlpha : UITweener
{
	public float from, to, value = 1f;

	protected override void Sample(float factor)
	{
		value = Mathf.Lerp(from, to, factor);
		var widget = GetComponent<UIWidget>();
		if (widget != null) widget.alpha = value;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		var tween = Begin<TweenAlpha>(go, duration);
		tween.from = tween.value;
		tween.to = alpha;
		return tween.Ready<TweenAlpha>();
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float factor)
	{
		transform.localPosition = from + (to - from) * factor;
	}

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		var tween = Begin<TweenPosition>(go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		return tween.Ready<TweenPosition>();
	}
}

public class TweenFOV : UITweener
{
	public float from, to;

	protected override void Sample(float factor)
	{
		GetComponent<Camera>().fieldOfView = Mathf.Lerp(from, to, factor);
	}

	public static TweenFOV Begin(GameObject go, float duration, float to)
	{
		var tween = Begin<TweenFOV>(go, duration);
		tween.from = go.GetComponent<Camera>().fieldOfView;
		tween.to = to;
		return tween.Ready<TweenFOV>();
	}
}

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		// The copy keeps the prefab's local position, rotation and scale, while NGUI's AddChild
		// zeroes position and rotation and sets scale to one.
		return Engine.Instantiate(prefab, parent);
	}
}
