/*
 * When a collider enters the trigger, plays this object's clip and spawns the "LightningState"
 * resource prefab at world (1.4, 0, 15). It then turns "GameObjectKAI" about its local Z at 60
 * degrees per second until it reaches 90.
 */
using UnityEngine;

public class switch01 : MonoBehaviour
{
  	bool turning=false;
    AudioSource sound03;  
    void Start ()
    {	
	}
	
	// Update is called once per frame
	void Update ()
	{	   
	    if (turning){
            GameObject gameObjectKAI = GameObject.Find("GameObjectKAI");
                     gameObjectKAI.transform.Rotate(new Vector3(0,0,60) * Time.deltaTime);
                     if(gameObjectKAI.transform.localEulerAngles.z >= 90){
                         // Rotates back by the overshoot, so a reading of 91.2 becomes exactly 90.
                         gameObjectKAI.transform.Rotate(0,0,90 - gameObjectKAI.transform.localEulerAngles.z);
                     turning = false;
                     }
	    }

	}
	
	 void OnTriggerEnter (Collider other)
    {  
  sound03 = GetComponent<AudioSource> ();
   sound03.PlayOneShot (sound03.clip);
    GameObject obja = (GameObject)Resources.Load("LightningState");
    Instantiate(obja,new Vector3 (1.4f, 0, 15) , Quaternion.identity); 
    turning = true;	 
    }
}
