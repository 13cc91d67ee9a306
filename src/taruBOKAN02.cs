/*
 * Each collider entering the trigger spawns three copies of the "tabuP" resource prefab at fixed
 * world positions, farther along z than those of taruBOKAN01.
 */
using UnityEngine;

public class taruBOKAN02 : MonoBehaviour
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
    Instantiate(obja,new Vector3 (1.7f , 13 , 68.5f) , Quaternion.identity);
    Instantiate(obja,new Vector3 (-1 , 17 , 70.5f) , Quaternion.identity);
    Instantiate(obja,new Vector3 (0.1f , 40, 73.5f) , Quaternion.identity);    
    }
}
