/*
 * Steers the object "LORISUIT_RB" from smoothed tilt, makes this camera trail it and sets its
 * Animator speed from touch. On a fall below y -0.5 it sends "TimerStops" and then "Gameovers" to
 * "Labeltime", once only.
 */
using UnityEngine;

public class CameraMoveing : MonoBehaviour
{
    bool fallen = false;
	float acx;
	float accelX = 0f;
	float playerSpeedX;
	float boost = 1.4f;

	void Start () {	
	}

	void Update () {
	    GameObject player = GameObject.Find("LORISUIT_RB");
		acx = Input.acceleration.x;
		// Keeps 80% of the old value and takes 20% of the new reading, so a steady tilt of 0.5
		// gives 0.1, 0.18, 0.244 and approaches 0.5.
		accelX = acx * 0.2f + accelX * 0.8f;

		playerSpeedX += accelX * 0.002f;
		float playerPositionX = player.transform.localPosition.x + playerSpeedX;

		// Walls at x -2 and 2 also zero the speed.
		if(playerPositionX < -2)
		{
			playerPositionX = -2;
			playerSpeedX = 0;
		}else if(playerPositionX > 2)
		{
			playerPositionX = 2;
			playerSpeedX = 0;
		}
		if(transform.localPosition.z < 101)
		{
    	    transform.localPosition = new Vector3(playerPositionX * 0.75f, 1.5f , player.transform.localPosition.z - 2);
		}else
		{
			if(transform.localEulerAngles.x < 60)
			{                                            
	            transform.Rotate (new Vector3(-10, 0, 0) * Time.deltaTime);
			}     
			transform.localPosition = new Vector3(playerPositionX * 0.75f, 1.5f, 101);
		}

 		player.transform.localPosition = new Vector3(playerPositionX , player.transform.localPosition.y,player.transform.localPosition.z);

		// Before z 116, touch raises boost by 0.05 per frame to about 6, and release lowers it by
		// 0.1 per frame toward 1.4.
		if(player.transform.localPosition.z < 116)
		{
			if(Input.touchCount > 0 ) 
			{
				if(boost < 6)
				{
					boost = boost + 0.05f;
				}
				player.GetComponent<Animator> ().speed = boost;
			}else
			{
				if(boost > 1.4f)
				{
					boost = boost - 0.1f;
				}
				player.GetComponent<Animator> ().speed = boost;
			}
		}else
		{
			player.GetComponent<Animator> ().speed = 0;
		}
		if(player.transform.localPosition.y < -0.5 && !fallen){
	        fallen = true;
            GameObject.Find("Labeltime").SendMessage("TimerStops");
            GameObject.Find("Labeltime").SendMessage("Gameovers");
		}
	}
}
