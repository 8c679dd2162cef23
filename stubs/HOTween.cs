// Stand-in for the HOTween plug-in (Holoville.HOTween): HOTween.To tweens the named properties of a
// target, whether or not its object is active, and calls OnComplete at the end. Eases are taken but
// not applied: every tween is linear.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType { EaseInBack, EaseOutBack }

	public class TweenParms
	{
		internal List<(string name, Vector3 value, bool relative)> props = new List<(string, Vector3, bool)>();
		internal float delay;
		internal Core.TweenDelegate.TweenCallback onComplete;

		public TweenParms Prop(string propName, object endValue, bool isRelative = false)
		{
			// Only Vector3 end values are taken here, and any other type throws on this cast;
			// HOTween itself also tweens floats, colours and other property types.
			props.Add((propName, (Vector3)endValue, isRelative));
			return this;
		}

		public TweenParms Ease(EaseType easeType) { return this; }
		public TweenParms Delay(float delay) { this.delay = delay; return this; }
		public TweenParms OnComplete(Core.TweenDelegate.TweenCallback function) { onComplete = function; return this; }
	}

	public static class HOTween
	{
		internal class Tween
		{
			public object target;
			public float duration, elapsed;
			public TweenParms parms;
			public List<(PropertyInfo prop, Vector3 from, Vector3 to)> running;
		}

		internal static List<Tween> tweens = new List<Tween>();

		public static void To(object target, float duration, TweenParms parms)
		{
			tweens.Add(new Tween { target = target, duration = duration, parms = parms });
		}

		static Vector3 Get(PropertyInfo p, object target)
		{
			var v = p.GetValue(target);
			return v is Quaternion q ? q.euler : (Vector3)v;
		}

		static void Set(PropertyInfo p, object target, Vector3 v)
		{
			p.SetValue(target, p.PropertyType == typeof(Quaternion) ? new Quaternion(v) : (object)v);
		}


		internal static void Step(float dt)
		{
			foreach (var t in tweens.ToList())
			{
				t.elapsed += dt;
				if (t.elapsed < t.parms.delay) continue;
				if (t.running == null)
					t.running = t.parms.props.Select(p =>
					{
						var info = t.target.GetType().GetProperty(p.name);
						var from = Get(info, t.target);
						return (info, from, p.relative ? from + p.value : p.value);
					}).ToList();
				float f = t.duration <= 0 ? 1f : Mathf.Lerp(0f, 1f, (t.elapsed - t.parms.delay) / t.duration);
				foreach (var r in t.running) Set(r.prop, t.target, r.from + (r.to - r.from) * f);
				if (f < 1f) continue;
				tweens.Remove(t);
				try { t.parms.onComplete?.Invoke(); }
				catch (System.Exception e) { Engine.Log(e); }
			}
		}
	}
}

namespace Holoville.HOTween.Core
{
	public class TweenDelegate
	{
		public delegate void TweenCallback();
	}
}
