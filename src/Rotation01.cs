/*
 * Spins the object about its local Y axis at 60 degrees per second.
 */
using UnityEngine;

public class Rotation01 : MonoBehaviour {
	void Start () {		
	}
	
	void Update () {
		transform.Rotate (new Vector3 (0, 60, 0) * Time.deltaTime);
	}
}
