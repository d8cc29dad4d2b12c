// Plays the engine's part: builds the scene from the scripts and runs Unity's frame loop.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween;
using UnityEngine;

/// <summary>
/// Build wires the scene in code, Frame stands in for one engine frame, and Main plays the same run
/// twice, so the second run starts with the wins the first one saved in PlayerPrefs.
/// </summary>
public class Program {
	public static Move move;
	public static Rotate rotate;
	public static Sine sine;
	public static MainColorController colors;
	public static SettingManager settings;
	public static UnlockManager manager;
	/// <summary>
	/// These are the scripts Frame drives, in the order Add made them; parts added with
	/// AddComponent alone, such as the camera or the labels, are never called.
	/// </summary>
	static List<MonoBehaviour> scripts;
	/// <summary>
	/// Holds each script whose Start has run, so a script disabled in Build gets its Start on the
	/// first frame it is found enabled.
	/// </summary>
	static HashSet<MonoBehaviour> started;

	static T Add<T> (GameObject g) where T : MonoBehaviour, new() {
		var s = g.AddComponent<T>();
		scripts.Add(s);
		return s;
	}

	static void Call (MonoBehaviour s, string method) {
		// Finds the method whether it is public or not; a script without one is skipped.
		var m = s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m != null) m.Invoke(s, null);
	}

	// The scene as the inspector wires it.
	public static void Build () {
		// A new list is made on each Build, so only the new scene runs, while PlayerPrefs,
		// Messenger handlers, render and quality settings and pending tweens are statics and carry
		// over.
		scripts = new List<MonoBehaviour>();
		started = new HashSet<MonoBehaviour>();
		move = Add<Move>(new GameObject());
		move.unitsPerSecond = new Vector3(2, 0, 0);
		rotate = Add<Rotate>(new GameObject());
		rotate.degreesPerSecond = new Vector3(0, 90, 0);
		sine = Add<Sine>(new GameObject());
		sine.direction = Direction.y;
		sine.phasePerSecond = 0.25f;

		colors = Add<MainColorController>(new GameObject());
		colors.camera = colors.gameObject.AddComponent<Camera>();
		colors.color = new Color(0.5f, 0.7f, 0.9f);
		settings = Add<SettingManager>(new GameObject());
		settings.mouseLook = Add<MouseLook>(new GameObject());
		settings.SetAA(4);
		settings.SetSmoothing(0.5f);

		var g = new GameObject();
		manager = Add<UnlockManager>(g);
		manager.google = g.AddComponent<GoogleAnalyticsV3>();
		manager.additiveMuter = g.AddComponent<EventMuteSounds>();
		// The player is a bare object with no scripts; Play and the tests set its height directly.
		manager.player = new GameObject();
		manager.canvas = g.AddComponent<CanvasGroup>();
		manager.panel = g.AddComponent<UIPanel>();
		manager.text = g.AddComponent<UILabel>();
		manager.loopsText = g.AddComponent<UILabel>();
		manager.height = g.AddComponent<AudioSource>();
		// Unlocks and unlockMsg pair by index, and all three start disabled, so none of them moves
		// until the manager enables it.
		manager.unlocks = new Behaviour[] { move, rotate, sine };
		manager.unlockMsg = new[] { "2       - sliding mode", "3       - spinning mode", "4       - wave mode" };
		foreach (var u in manager.unlocks) u.enabled = false;
	}

	// One frame, with these keys down.
	public static void Frame (params KeyCode[] keys) {
		// The set is replaced, so a key counts as down only in the frame it is passed to.
		Input.keysDown = new HashSet<KeyCode>(keys);
		// Start runs first, then FixedUpdate, then Update across all scripts, one fixed step per
		// frame, and tweens advance last with the same deltaTime.
		foreach (var s in scripts) if (s.enabled && started.Add(s)) Call(s, "Start");
		foreach (var s in scripts) if (s.enabled) Call(s, "FixedUpdate");
		foreach (var s in scripts) if (s.enabled) Call(s, "Update");
		HOTween.Update();
	}

	static void Main () {
		Messenger.AddListener("hide", () => Console.WriteLine("hide"));
		Messenger.AddListener("show", () => Console.WriteLine("show"));
		Play();
		Console.WriteLine("-- quit and come back --");
		Play();
	}

	static void Play () {
		Build();
		// At 0.02 s a frame, frames 0 to 400 cover 8 seconds.
		Time.deltaTime = 0.02f;
		float climbStart = 0;
		for (int f = 0; f <= 400; f++) {
			float t = f * Time.deltaTime;
			// Height rises 60 a second, capped at 100: it reaches 100 near 1.67 s, drops to 0 when
			// climbStart is set at frame 100 (2 s), and reaches 100 again near 3.67 s.
			if (f == 100) climbStart = t;
			manager.player.transform.position = new Vector3(0, Math.Min(60 * (t - climbStart), 100), 0);
			if (f == 100) Frame(KeyCode.R);
			else if (f == 250 || f == 350) Frame(KeyCode.H);
			else Frame();

			// Prints every 50 frames, once each simulated second.
			if (f % 50 == 0) Console.WriteLine("{0}s height {1:F0} move {2} rotate {3} sine {4} sound {5:F2} HUD {6:F2} {7}", t, manager.player.transform.position.y, move.transform.position, rotate.transform.eulerAngles, sine.transform.position, manager.height.volume, manager.canvas.alpha, manager.loopsText.text.Replace("\n", " / "));
		}
		Console.WriteLine("{0}\nbackground {1} fog {2} anti-aliasing {3} smoothing {4:F2}", manager.text.text, colors.camera.backgroundColor, RenderSettings.fogColor, QualitySettings.antiAliasing, settings.mouseLook.smoothing);
	}
}
