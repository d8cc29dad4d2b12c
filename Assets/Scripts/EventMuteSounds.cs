using UnityEngine;

public class EventMuteSounds : MonoBehaviour {
	// Multiplied into the sounds this mutes; 1 leaves them as they are.
	public float volume = 1;
}
