/*
 * Spins the object each physics step by degreesPerSecond times the step length, about its local
 * axes.
 */
using UnityEngine;

[System.Serializable]
public class Rotate : MonoBehaviour {
	public Vector3 degreesPerSecond = new Vector3(1f,0f,0f);
	
	public void FixedUpdate () {
		transform.Rotate(degreesPerSecond.x*Time.deltaTime, degreesPerSecond.y*Time.deltaTime, degreesPerSecond.z*Time.deltaTime);
	}
}
