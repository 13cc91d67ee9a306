using UnityEngine;

public class ClearTriger : MonoBehaviour
{
	private bool triggered=false;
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
		if (!triggered)
		{
			triggered = true;
            GameObject.Find("Labeltime").SendMessage("TimerStops");
            GameObject.Find("Labeltime").SendMessage("Scoresave");

		}
	}
}
