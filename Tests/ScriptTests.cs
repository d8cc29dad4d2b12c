/*
 * Tests each motion script alone on a bare GameObject, and tests the unlock, colour and settings
 * scripts in the scene Program.Build wires. Scene saves a win count, rebuilds, places the player
 * and runs one half-second frame, where Start runs; further Program.Frame calls drive later
 * frames. PlayerPrefs, Messenger, Time and the render settings are shared statics, so each test
 * sets what it reads.
 */
using System;
using Holoville.HOTween;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time on the engine stand-in's shared statics.
public class ScriptTests {
	/// <summary>
	/// Collects hide and show broadcasts in order; Scene clears it.
	/// </summary>
	static string broadcasts;

	/// <summary>
	/// Runs once per process, so each listener is added only once.
	/// </summary>
	static ScriptTests () {
		Messenger.AddListener("hide", () => broadcasts += "hide ");
		Messenger.AddListener("show", () => broadcasts += "show ");
	}

	// The example's scene after its first frame, with these wins saved.
	static UnlockManager Scene (int savedWins, float playerHeight = 0) {
		// Saved before Build, so the Start run by the first frame sees it.
		PlayerPrefs.SetInt("wins", savedWins);
		broadcasts = "";
		Program.Build();
		Program.manager.player.transform.position = new Vector3(0, playerHeight, 0);
		Time.deltaTime = 0.5f;
		Program.Frame();
		return Program.manager;
	}

	[Fact]
	public void MoveMovesAndWraps () {
		var move = new GameObject().AddComponent<Move>();
		move.unitsPerSecond = new Vector3(30, -30, 5);
		move.mod = new Vector3(100, 100, 0);
		move.transform.position = new Vector3(100, -100, 200);
		Time.deltaTime = 1;
		move.Update();
		// x is 100 + 30 = 130, wrapped to 30; y is -100 - 30 = -130, wrapped to -30; z has mod 0,
		// so 205 stays unwrapped.
		Assert.Equal(new Vector3(30, -30, 205), move.transform.position);
		move.local = false;
		Time.deltaTime = 2.5f;
		move.Update();
		// At 2.5 s: 30 + 75 = 105 wraps to 5, -30 - 75 = -105 wraps to -5, and 205 + 12.5 = 217.5.
		Assert.Equal(new Vector3(5, -5, 217.5f), move.transform.position);
	}

	[Fact]
	public void RotateTurnsEachFixedStep () {
		var rotate = new GameObject().AddComponent<Rotate>();
		rotate.degreesPerSecond = new Vector3(90, 10, -4);
		Time.deltaTime = 0.25f;
		rotate.FixedUpdate();
		rotate.FixedUpdate();
		// Two quarter-second steps: 90 × 0.25 × 2 = 45, 10 goes to 5, and -4 goes to -2.
		Assert.Equal(new Vector3(45, 5, -2), rotate.transform.eulerAngles);
	}

	[Fact]
	public void SineFollowsTheWave () {
		var sine = new GameObject().AddComponent<Sine>();
		sine.direction = Direction.y;
		sine.frequency = 25;
		sine.amplitude = 2;
		sine.phase = 0.1f;
		sine.phaseStartingOffset = 0.125f;
		sine.transform.position = new Vector3(0, 3, 2);
		sine.Start();
		Time.deltaTime = 0.5f;
		sine.Update();
		// Cycles: 25/100 × z, the phase, 0.125 × z, half a second at 1 a second.
		Assert.Equal(3 + 2 * Math.Sin(2 * Math.PI * (0.5 + 0.1 + 0.25 + 0.5)), sine.transform.position.y, 4);

		var cosine = new GameObject().AddComponent<Sine>();
		cosine.sine = false;
		cosine.local = false;
		cosine.transform.position = new Vector3(7, 0, 10);
		cosine.Start();
		cosine.Update();
		// Left at its defaults, this one moves along x, and deltaTime is still 0.5 from above.
		Assert.Equal(7 + Math.Cos(2 * Math.PI * (0.1 + 0.5)), cosine.transform.position.x, 4);
	}

	[Fact]
	public void MainColorControllerColoursCameraAndFog () {
		// Cleared first, so a match cannot come from an earlier test.
		RenderSettings.fogColor = new Color();
		Scene(0);
		Assert.Equal(Program.colors.color, Program.colors.camera.backgroundColor);
		Assert.Equal(Program.colors.color, RenderSettings.fogColor);
	}

	[Fact]
	public void SettingManagerSetsAntiAliasingAndSmoothing () {
		Program.Build();
		var settings = Program.settings;
		settings.minSmoothing = 0.1f;
		settings.SetAA(2.7f);
		settings.SetSmoothing(0.5f);
		Assert.Equal(2, QualitySettings.antiAliasing);
		Assert.Equal(0.2f, settings.mouseLook.smoothing, 5);
	}

	[Fact]
	public void UnlockManagerRestoresSavedWins () {
		var m = Scene(2);
		// Two saved wins enable the first two unlocks and list their messages; one win reads "1
		// time", singular.
		Assert.True(m.unlocks[1].enabled && !m.unlocks[2].enabled);
		Assert.Equal("\n1       - default mode\n" + m.unlockMsg[0] + "\n" + m.unlockMsg[1], m.text.text);
		Assert.Equal("Structure climbed 2 times", m.loopsText.text);
		Assert.Equal("Structure climbed 1 time", Scene(1).loopsText.text);
	}

	[Fact]
	public void UnlockManagerCountsOneClimbUntilRestart () {
		var m = Scene(0, 96);
		Program.Frame();
		// After two frames at height 96, one climb is counted: wins go from 0 to 1, show is
		// broadcast once and the restart prompt appears.
		Assert.True(m.unlocks[0].enabled && !m.unlocks[1].enabled);
		Assert.Equal("\n1       - default mode\n" + m.unlockMsg[0], m.text.text);
		Assert.Equal("Press R to restart\nStructure climbed 1 time", m.loopsText.text);
		Assert.Equal(1, PlayerPrefs.GetInt("wins", 0));
		Assert.Equal("show ", broadcasts);
		Program.Frame(KeyCode.R);
		// R drops the prompt; the next frame, with the player still at 96, enables unlocks[1].
		Assert.Equal("Structure climbed 1 time", m.loopsText.text);
		Program.Frame();
		Assert.True(m.unlocks[1].enabled);

		m = Scene(3, 96);
		// Three saved wins plus the climb at 96 make 4, and all three messages are listed.
		Assert.Equal("\n1       - default mode\n" + string.Join("\n", m.unlockMsg), m.text.text);
		Assert.Equal("Structure climbed 4 times", m.loopsText.text);
	}

	[Fact]
	public void UnlockManagerHidesAndShowsTheHud () {
		var m = Scene(0);
		Program.Frame(KeyCode.H);
		Program.Frame();
		// After H and one more frame the panel is at half and the canvas hidden; a second H brings
		// the canvas back.
		Assert.Equal(0.5f, m.panel.alpha);
		Assert.Equal(0, m.canvas.alpha);
		Program.Frame(KeyCode.H);
		Program.Frame();
		Assert.Equal(1, m.canvas.alpha);
		// A climb while hidden shows the HUD, so the next H hides it.
		Program.Frame(KeyCode.H);
		m.player.transform.position = new Vector3(0, 96, 0);
		Program.Frame();
		Program.Frame(KeyCode.H);
		Assert.Equal("hide show hide show hide ", broadcasts);
	}

	[Fact]
	public void UnlockManagerRaisesTheHeightSound () {
		var m = Scene(0, 47.5f);
		m.additiveMuter.volume = 0.5f;
		Program.Frame();
		// Height 47.5 with the muter at 0.5 gives the height sound a volume of 0.2.
		Assert.Equal(0.2f, m.height.volume, 5);
	}
}
