// Stand-in for the Unity engine, the host, which is not rebuilt: only the members the scripts use.
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString () { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	/// <summary>
	/// This Color has no alpha, unlike Unity's.
	/// </summary>
	public struct Color {
		public float r, g, b;

		public Color (float r, float g, float b) { this.r = r; this.g = g; this.b = b; }

		public override string ToString () { return string.Format("RGB({0:F2}, {1:F2}, {2:F2})", r, g, b); }
	}

	public static class Mathf {
		public const float PI = (float)System.Math.PI;
		public static float Sin (float f) { return (float)System.Math.Sin(f); }
		public static float Cos (float f) { return (float)System.Math.Cos(f); }
	}

	public static class Time {
		// Set by the host each frame.
		public static float deltaTime;
	}

	public enum KeyCode { H, R }

	public static class Input {
		// The keys the host marks down for this frame.
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains(key); }
	}

	// Kept in memory for the process.
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key, int defaultValue) { return ints.ContainsKey(key) ? ints[key] : defaultValue; }

		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class RenderSettings {
		public static Color fogColor;
	}

	public static class QualitySettings {
		public static int antiAliasing;
	}

	// No hierarchy: position and localPosition are one value.
	public class Transform {
		public Vector3 position, eulerAngles;

		public Vector3 localPosition { get { return position; } set { position = value; } }

		/// <summary>
		/// Angles add here without wrapping, so the test reads -2; Unity's eulerAngles come back in
		/// 0 to 360, where that would be 358.
		/// </summary>
		public void Rotate (float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }
	}

	public class GameObject {
		public Transform transform = new Transform();

		public T AddComponent<T> () where T : Component, new() { return new T { gameObject = this }; }
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {}

	public class Camera : Behaviour {
		public Color backgroundColor;
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
	}

	public class CanvasGroup : Component {
		public float alpha = 1;
	}
}
