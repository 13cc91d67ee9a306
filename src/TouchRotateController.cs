/*
 * Turns the assigned Cube about its own Y axis while the first touch drags.
 */
using UnityEngine;

public class TouchRotateController : MonoBehaviour
{
	public GameObject Cube;
	public float Speed = 0.01f;
	
	void Update ()
	{
		if (Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch (0);

			switch (touch.phase)
			{
				case TouchPhase.Moved:           
					float rotateX = 0;                                      
					// Horizontal drag in pixels times Speed times 10; at Speed 0.01, a 50-pixel
					// rightward drag gives -5 degrees.
					float rotateY = -touch.deltaPosition.x * Speed * 10;   
					float rotateZ = 0;                                  

					Cube.transform.Rotate (rotateX, rotateY, rotateZ, Space.Self);

					break;
				default:
					break;
			}
		}
	}
}
