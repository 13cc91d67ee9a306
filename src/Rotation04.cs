/*
 * Spins about local Z at 120 degrees per second, scaled by frame time.
 */
using UnityEngine;

public class Rotation04 : MonoBehaviour {

	void Start () {		
	}
	
	void Update () {
		transform.Rotate (new Vector3 (0, 0, 120) * Time.deltaTime);
	}
}
