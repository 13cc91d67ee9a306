using UnityEngine;

public class ClearTriger : MonoBehaviour
{
	private bool owaritriger01=false;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}    
	
	 void OnTriggerEnter (Collider other)
	{
		if (!owaritriger01)
		{
			owaritriger01 = true;
            GameObject.Find("Labeltime").SendMessage("TimerStops");
            GameObject.Find("Labeltime").SendMessage("Scoresave");

		}
	}
}
