// Stand-in for the HOTween tween library, which no registry serves: only the members the scripts use.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween {
	public class TweenParms {
		public string name;
		public float end;

		public TweenParms Prop (string name, float end) { this.name = name; this.end = end; return this; }
	}

	public static class HOTween {
		class Tween {
			public object target;
			public FieldInfo field;
			public float start, end, duration, elapsed;
		}

		static List<Tween> tweens = new List<Tween>();

		// Moves the named float field of target from its current value to the end over duration seconds.
		public static void To (object target, float duration, TweenParms parms) {
			var field = target.GetType().GetField(parms.name);
			tweens.Add(new Tween { target = target, field = field, start = (float)field.GetValue(target), end = parms.end, duration = duration });
		}

		// HOTween's own updater in Unity; here the host calls it once a frame.
		public static void Update () {
			foreach (var t in tweens) {
				t.elapsed += Time.deltaTime;
				t.field.SetValue(t.target, t.start + (t.end - t.start) * System.Math.Min(t.elapsed / t.duration, 1));
			}
			tweens.RemoveAll(t => t.elapsed >= t.duration);
		}
	}
}
