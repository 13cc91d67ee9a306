using UnityEngine;

public class switch01 : MonoBehaviour
{
  	bool trg0601=false;
    AudioSource sound03;  
    void Start ()
    {	
	}
	
	// Update is called once per frame
	void Update ()
	{	   
	    if (trg0601){
            GameObject taG = GameObject.Find("GameObjectKAI");
                     taG.transform.Rotate(new Vector3(0,0,60) * Time.deltaTime);
                     if(taG.transform.localEulerAngles.z >= 90){
                         taG.transform.Rotate(0,0,90 - taG.transform.localEulerAngles.z);
                     trg0601 = false;
                     }
	    }

	}
	
	 void OnTriggerEnter (Collider other)
    {  
  sound03 = GetComponent<AudioSource> ();
   sound03.PlayOneShot (sound03.clip);
    GameObject obja = (GameObject)Resources.Load("LightningState");
    Instantiate(obja,new Vector3 (1.4f, 0, 15) , Quaternion.identity); 
    trg0601 = true;	 
    }
}
