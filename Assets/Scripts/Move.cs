/*
 * Moves the object every frame by unitsPerSecond times the frame time, in local or world space,
 * then wraps each axis whose mod component is nonzero so the coordinate stays within that range.
 */
using UnityEngine;

[System.Serializable]
public class Move : MonoBehaviour {
	public bool local = true;
	public Vector3 unitsPerSecond = new Vector3(1f, 0f, 0f);
	/// <summary>
	/// A zero component turns wrapping off for that axis.
	/// </summary>
	public Vector3 mod = new Vector3(100, 0, 0);
	
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		if (local) {
			transform.localPosition += unitsPerSecond*Time.deltaTime;
			if (mod.x != 0) {        
				// C# % keeps the dividend's sign, so x 100.5 with mod 100 becomes 0.5, while
				// -100.5 becomes -0.5.
				var v = transform.localPosition.x%mod.x;
				var p = transform.localPosition;
				p.x = v;
				transform.localPosition = p;
			}if (mod.y != 0) {
				var v = transform.localPosition.y%mod.y;
				var p = transform.localPosition;
				p.y = v;
				transform.localPosition = p;
			}if (mod.z != 0) {
				var v = transform.localPosition.z%mod.z;
				var p = transform.localPosition;
				p.z = v;
				transform.localPosition = p;
			}
		}
		else {
			transform.position += unitsPerSecond*Time.deltaTime;
			if (mod.x != 0) {        
				var v = transform.position.x%mod.x;
				var p = transform.position;
				p.x = v;
				transform.position = p;
			}if (mod.y != 0) {
				var v = transform.position.y%mod.y;
				var p = transform.position;
				p.y = v;
				transform.position = p;
			}if (mod.z != 0) {
				var v = transform.position.z%mod.z;
				var p = transform.position;
				p.z = v;
				transform.position = p;
			}
		}
	}
}
