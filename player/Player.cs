// The host's part (stand-in for the Unity player on the phone): loads the scene, runs its frames,
// turns typed lines into touches, clicks and device events, and prints the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public class Player
{
	public Scene Scene;
	/// <summary>
	/// Floats and dates are read and printed with the invariant culture, so "0.5" means one half
	/// whatever the machine's locale.
	/// </summary>
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	public Player(int width = 1080, int height = 1920)
	{
		// Engine state is reset first, the screen size is set before the Scene constructor runs,
		// and Engine.Load is called only once every object and wiring of Scene exists.
		Engine.Reset();
		Screen.width = width;
		Screen.height = height;
		Scene = new Scene();
		Engine.Load();
	}

	public static void Main(string[] args)
	{
		int width = 1080, height = 1920;
		// An optional "--screen WxH" pair overrides the default size: "--screen 720x1280" gives
		// width 720 and height 1280. A flag with nothing after it is ignored.
		int at = Array.IndexOf(args, "--screen");
		if (at >= 0 && at + 1 < args.Length)
		{
			var size = args[at + 1].Split('x');
			width = int.Parse(size[0]);
			height = int.Parse(size[1]);
		}
		var player = new Player(width, height);
		Console.WriteLine("Started at " + width + "x" + height + ". Commands: tap, drag, click, swipe, slide, type, pick, dialog, orient, send, wait, show, quit.");
		string line;
		// Reads until end of input or a line that trims to "quit"; empty results print nothing.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			var output = player.Run(line);
			if (output.Length > 0) Console.WriteLine(output);
		}
	}

	public void Frames(float seconds)
	{
		// Runs the time at 60 frames a second: 0.5 gives 30 calls to Engine.Frame, and anything
		// under about 1/120 s rounds to none.
		for (int i = 0; i < (int)Math.Round(seconds * 60); i++) Engine.Frame();
	}

	/// <summary>Runs one command, then 2 s of frames (wait: its own time). Returns what it prints.</summary>
	public string Run(string line)
	{
		// At most three parts, so the last keeps its spaces: "type Notes sore knee" gives arg1
		// "Notes" and rest "sore knee".
		var parts = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length == 0) return "";
		string arg1 = parts.Length > 1 ? parts[1] : null, rest = parts.Length > 2 ? parts[2] : null;
		string output = "";
		try
		{
			switch (parts[0])
			{
				// show, wait and unknown commands return without the 2 s of frames below, and wait
				// runs only its own time. Every other command, even a failing one, is followed by
				// those frames.
				case "show": return Show();
				case "wait": Frames(float.Parse(arg1, Inv)); return "";
				case "tap": output = Tap(arg1); break;
				// A lone value moves along x only: "drag 30" is (30, 0).
				case "drag": output = Drag(float.Parse(arg1, Inv), rest == null ? 0 : float.Parse(rest, Inv)); break;
				case "click": output = WithObject(arg1, g => Click(g)); break;
				case "swipe": output = WithObject(arg1, g => Swipe(g, rest)); break;
				case "slide": output = WithComponent<UISlider>(arg1, s => s.value = float.Parse(rest, Inv)); break;
				case "type": output = WithComponent<UIInput>(arg1, i => i.Submit(rest ?? "")); break;
				case "pick": output = WithObject(arg1, g => Pick(g, rest)); break;
				case "dialog": output = DialogHelper.Press(int.Parse(arg1)) ? "" : "no such dialog button"; break;
				case "orient": output = Orient(arg1); break;
				case "send": output = WithObject(arg1, g => Send(g, rest)); break;
				default: return "unknown command: " + parts[0];
			}
		}
		catch (Exception e)
		{
			// A failure, such as a number that doesn't parse, is logged and returned as "error: "
			// plus its message; the frames still run afterwards.
			Engine.Log(e);
			output = "error: " + e.Message;
		}
		Frames(2f);
		return output;
	}

	static string WithObject(string name, Func<GameObject, string> action)
	{
		if (name == null) return "which object?";
		var g = GameObject.Find(name);
		return g == null ? "unknown object: " + name : action(g);
	}

	static string WithComponent<T>(string name, Action<T> action) where T : class
	{
		return WithObject(name, g =>
		{
			// The action runs only when the component exists: "slide Slider 0.5" finds the
			// UISlider on Slider and sets its value to 0.5.
			var c = g.GetComponent<T>();
			if (c == null) return name + " is not a " + typeof(T).Name;
			action(c);
			return "";
		});
	}

	string Tap(string colliderName)
	{
		GameObject selection = null;
		if (colliderName != null)
		{
			var collider = Scene.Colliders.FirstOrDefault(c => c.name == colliderName);
			if (collider == null) return "unknown hotspot: " + colliderName;
			// The collider is the tap's Selection only when the raycaster, the collider and its
			// object are all on. Otherwise, and when no name is given, the tap still goes out with
			// a null Selection. An unknown name sends nothing.
			if (Scene.Caster.enabled && collider.enabled && collider.gameObject.activeInHierarchy) selection = collider.gameObject;
		}
		if (Scene.Tapper.gameObject.activeInHierarchy && Scene.Tapper.enabled)
			Scene.Tapper.gameObject.SendMessage("OnTap", new TapGesture { Selection = selection });
		return "";
	}

	string Drag(float dx, float dy)
	{
		// One vector is both the total and the latest step, so each command is a one-step drag.
		// Nothing is sent while the drag recognizer is off, and Scene builds it off.
		var move = new Vector2(dx, dy);
		if (Scene.Dragger.gameObject.activeInHierarchy && Scene.Dragger.enabled)
			Scene.Dragger.gameObject.SendMessage("OnDrag", new DragGesture { TotalMove = move, DeltaMove = move });
		return "";
	}

	static string Click(GameObject g)
	{
		if (g.GetComponent<UIButton>() == null) return g.name + " is not a button";
		g.SendMessage("OnClick");
		return "";
	}

	static string Swipe(GameObject g, string delta)
	{
		// No delta means no movement, and one number moves along x: "swipe X 120" gives (120, 0).
		// currentTouch is set before the message, so a receiver reading it sees the same
		// totalDelta as the argument.
		var d = (delta ?? "0 0").Split(' ');
		UICamera.currentTouch = new UICamera.MouseOrTouch
		{
			totalDelta = new Vector2(float.Parse(d[0], Inv), d.Length > 1 ? float.Parse(d[1], Inv) : 0)
		};
		g.SendMessage("OnDrag", UICamera.currentTouch.totalDelta);
		return "";
	}

	static string Pick(GameObject g, string value)
	{
		bool ok;
		// The first picker type found, in the order date, number, text, decides how the value is
		// read. Dates use the dd-MM-yyyy form that Show prints, so a shown value can be typed
		// back.
		if (g.GetComponent<IPDatePicker>() is IPDatePicker date)
		{
			DateTime d;
			ok = DateTime.TryParseExact(value, "dd-MM-yyyy", Inv, DateTimeStyles.None, out d) && date.TryResetPickerAtDateTime(d);
		}
		else if (g.GetComponent<IPNumberPicker>() is IPNumberPicker number)
		{
			int n;
			ok = int.TryParse(value, out n) && number.ResetPickerAtValue(n);
		}
		else if (g.GetComponent<IPTextPicker>() is IPTextPicker text) ok = text.ResetPickerAtText(value);
		else return g.name + " is not a picker";
		return ok ? "" : "not a value of " + g.name + ": " + value;
	}

	static string Orient(string name)
	{
		var map = new Dictionary<string, DeviceOrientation>
		{
			{ "portrait", DeviceOrientation.Portrait }, { "upside-down", DeviceOrientation.PortraitUpsideDown },
			{ "landscape-left", DeviceOrientation.LandscapeLeft }, { "landscape-right", DeviceOrientation.LandscapeRight },
			{ "face-up", DeviceOrientation.FaceUp }
		};
		DeviceOrientation o;
		if (name == null || !map.TryGetValue(name, out o)) return "unknown orientation: " + name;
		Input.deviceOrientation = o;
		return "";
	}

	static string Send(GameObject g, string rest)
	{
		if (rest == null) return "which method?";
		// The first word is the method and the remainder is one string argument: "send X Reset a
		// b" calls Reset with "a b". Without a remainder, null is passed.
		var p = rest.Split(' ', 2);
		g.SendMessage(p[0], p.Length > 1 ? p[1] : null);
		return "";
	}

	/// <summary>
	/// 40 prints as "40", 179.5 as "179.5".
	/// </summary>
	static string F(float f) { return f.ToString("0.##", Inv); }

	static bool Visible(GameObject g)
	{
		// Hidden means inactive itself, scaled under 0.01 on x, or faded to alpha 0.01 or less by
		// a TweenAlpha or UIWidget. Checking activeSelf is enough because Print stops at a hidden
		// object and never reaches its children.
		if (!g.activeSelf || g.transform.localScale.x < 0.01f) return false;
		var alpha = g.GetComponent<TweenAlpha>();
		var widget = g.GetComponent<UIWidget>();
		return (alpha == null || alpha.value > 0.01f) && (widget == null || widget.alpha > 0.01f);
	}

	static void Print(StringBuilder sb, Transform t, int depth)
	{
		var g = t.gameObject;
		if (!Visible(g)) return;
		// Two spaces per level; each component adds its readable state to the object's line.
		sb.Append(new string(' ', depth * 2)).Append(g.name);
		foreach (var c in g.GetComponents<Component>())
		{
			if (c is UILabel l && !string.IsNullOrWhiteSpace(l.text)) sb.Append(" \"").Append(l.text).Append('"');
			if (c is UISprite s && s.spriteName.Length > 0) sb.Append(" [").Append(s.spriteName).Append(']');
			if (c is UIButton b)
			{
				if (b.tinted) sb.Append(" colour ").Append(b.color);
				if (!b.isEnabled) sb.Append(" disabled");
			}
			if (c is UIInput i && i.value.Length > 0) sb.Append(" input \"").Append(i.value).Append('"');
			if (c is IPDatePicker dp) sb.Append(" = ").Append(dp.CurrentDate.ToString("dd-MM-yyyy", Inv));
			if (c is IPNumberPicker np) sb.Append(" = ").Append(np.CurrentValue);
			if (c is IPTextPicker tp && tp.CurrentLabelText != null) sb.Append(" = ").Append(tp.CurrentLabelText);
		}
		sb.Append('\n');
		for (int i = 0; i < t.childCount; i++) Print(sb, t.GetChild(i), depth + 1);
	}

	/// <summary>The screen as text.</summary>
	public string Show()
	{
		var sb = new StringBuilder();
		sb.Append("screen ").Append(Screen.width).Append('x').Append(Screen.height).Append(' ').Append(Input.deviceOrientation).Append('\n');
		// The UI tree is printed only while UI Root is active; its children start at depth 1.
		if (Scene.UIRoot.activeSelf)
			for (int i = 0; i < Scene.UIRoot.transform.childCount; i++) Print(sb, Scene.UIRoot.transform.GetChild(i), 1);
		var human = Scene.Human.transform;
		var props = Scene.Props.Where(p => p.activeSelf).Select(p => p.name).ToList();
		sb.Append("figure: playing ").Append(Scene.Human.animation.playing ?? "nothing")
			.Append(", yaw ").Append(F(human.eulerAngles.y))
			.Append(", props ").Append(props.Count == 0 ? "none" : string.Join(" ", props)).Append('\n');
		var on = Scene.Colliders.Where(c => c.enabled && c.gameObject.activeInHierarchy).Select(c => c.name).ToList();
		sb.Append("hotspots: ").Append(on.Count == 0 ? "off" : string.Join(" ", on)).Append('\n');
		var cam = Scene.Cam.transform;
		sb.Append("camera: fov ").Append(F(Scene.Cam.fieldOfView)).Append(", position ").Append(cam.position)
			.Append(", rotation ").Append(cam.eulerAngles).Append('\n');
		foreach (var line in Scene.Human.GetComponentsInChildren<LineRenderer>())
			sb.Append("line ").Append(line.name).Append(": ").Append(line.positions[0]).Append(" -> ").Append(line.positions[1]).Append('\n');
		if (DialogHelper.open != null)
		{
			sb.Append("dialog: \"").Append(DialogHelper.open.message).Append('"');
			// Buttons are numbered from 1, as DialogHelper.Press takes them. A dialog with no
			// buttons shows the single OK that Press accepts as 1.
			for (int i = 0; i < DialogHelper.open.buttons.Length; i++) sb.Append(" [").Append(i + 1).Append("] ").Append(DialogHelper.open.buttons[i][0]);
			if (DialogHelper.open.buttons.Length == 0) sb.Append(" [1] OK");
			sb.Append('\n');
		}
		if (Application.lastURL != null) sb.Append("url: ").Append(Application.lastURL).Append('\n');
		return sb.ToString().TrimEnd();
	}
}
