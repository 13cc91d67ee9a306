/*
 * Spins about local Z at -50 degrees per second, scaled by frame time.
 */
using UnityEngine;

public class Rotation03 : MonoBehaviour {

	void Start () {		
	}
	
	void Update () {
		transform.Rotate (new Vector3 (0, 0, -50) * Time.deltaTime);
	}
}
