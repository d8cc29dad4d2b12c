/*
 * Applies settings-slider values to anti-aliasing and mouse-look smoothing.
 */
using UnityEngine;

public class SettingManager : MonoBehaviour {
	public float minSmoothing;
	public MouseLook mouseLook;
	public float maxSmoothing = .3f;

	public void SetAA (float aa) {
		QualitySettings.antiAliasing = (int)aa;
	}

	public void SetSmoothing (float smooth) {
		// Maps smooth 0..1 linearly onto min..max; with min 0, max .3, 0.5 gives .15.
		mouseLook.smoothing = smooth * (maxSmoothing - minSmoothing)+ minSmoothing;
	}
}
