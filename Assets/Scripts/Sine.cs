/*
 * Makes one axis of the object oscillate around its starting position with a sine or cosine wave.
 * The wave's angle combines a phase that advances over time with the object's world coordinate
 * along frequencyDirection, so objects placed along that axis move as a travelling wave. Start
 * converts the phase settings to radians and records the start position before Update applies the
 * wave.
 */
using UnityEngine;

[System.Serializable]
public enum Direction {
	x = 0, y = 1, z = 2
}

[System.Serializable]
public class Sine : MonoBehaviour {
	public bool sine = true;
	public bool local = true;
	public Direction direction = Direction.x;
	public Direction frequencyDirection = Direction.z;
	public float frequency = 1;
	public float amplitude = 1;
	public float phase = 0;
	public float phasePerSecond = 1;
	public float phaseStartingOffset = 0;
	
	/// <summary>
	/// Every Update writes start plus wave, so the offset never accumulates.
	/// </summary>
	Vector3 startPosition = Vector3.zero;
	
	public void Start () {
		// Settings are given in cycles; e.g. phase 0.25 becomes π/2 radians.
		phase *= Mathf.PI*2;
		phaseStartingOffset *= Mathf.PI*2;
		phasePerSecond *= Mathf.PI*2;
		
		if (local) startPosition = transform.localPosition; else startPosition = transform.position;
		phase += startPosition[(int)frequencyDirection]*phaseStartingOffset;
	}
	
	// Update is called once per frame
	public void Update () {
		phase += phasePerSecond*Time.deltaTime;
		
		var v = 0f;
		// Dividing frequency by 100 makes frequency 1 complete one cycle per 100 units along
		// frequencyDirection.
		if (sine) 
			v = Mathf.Sin((Mathf.PI*2)*frequency/100*transform.position[(int)frequencyDirection]+phase)*amplitude;
		else v = Mathf.Cos((Mathf.PI*2)*frequency/100*transform.position[(int)frequencyDirection]+phase)*amplitude;
		
		if (local) {
			if (direction == Direction.x) {
				var n = startPosition.x+v;
				var p = transform.localPosition;
				p.x = n;
				transform.localPosition = p;
			}else if (direction == Direction.y) {
				var n = startPosition.y+v;
				var p = transform.localPosition;
				p.y = n;
				transform.localPosition = p;
			}else {
				var n = startPosition.z+v;
				var p = transform.localPosition;
				p.z = n;
				transform.localPosition = p;
			}
		}else {
			if (direction == Direction.x) {
				var n = startPosition.x+v;
				var p = transform.position;
				p.x = n;
				transform.position = p;
			}else if (direction == Direction.y) {
				var n = startPosition.y+v;
				var p = transform.position;
				p.y = n;
				transform.position = p;
			}else {
				var n = startPosition.z+v;
				var p = transform.position;
				p.z = n;
				transform.position = p;
			}
		}
		
	}
}
