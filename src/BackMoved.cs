/*
 * Each frame slides the object 0.005 along its right axis, resetting it to local (-1, 0, 0) once x
 * reaches 1.
 */
using UnityEngine;

public class BackMoved : MonoBehaviour {
	void Start () {	
	}

	void Update () {
	    transform.Translate(Vector2.right * 0.005f);

	    if(transform.localPosition.x >= 1){
	        transform.localPosition = new Vector3(-1, 0 , 0);
	    }
	}
}
