/*
 * Whenever any collider enters the trigger, spawns two copies of the "tabuP" resource prefab at
 * fixed world positions.
 */
using UnityEngine;

public class taruBOKAN01 : MonoBehaviour
{
    void Start ()
    {	
	}
	
	// Update is called once per frame
	void Update ()
	{	   

	}
	
	 void OnTriggerEnter (Collider other)
    {  
    GameObject obja = (GameObject)Resources.Load("tabuP");
    Instantiate(obja,new Vector3 (-1.7f , 9 , 33.5f) , Quaternion.identity);
    Instantiate(obja,new Vector3 (1.1f , 20 , 48.5f) , Quaternion.identity);         
    }
}
