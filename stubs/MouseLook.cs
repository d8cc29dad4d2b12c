// Stand-in for the first-person mouse-look script: only the member the scripts set.
using UnityEngine;

public class MouseLook : MonoBehaviour {
	public float smoothing;
}
