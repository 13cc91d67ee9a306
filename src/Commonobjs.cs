/*
 * Sets a 60 fps target and keeps the first instance alive across scene loads, destroying any later
 * duplicate.
 */
using UnityEngine;

public class Commonobjs : MonoBehaviour
{
	public static GameObject commons = null;
	
	private static bool created = false;
	
	void Awake ()
    {
		Application.targetFrameRate = 60;

        if (!created)
        {
            DontDestroyOnLoad (this);
			
			created = true;				
        } else {
			Destroy( gameObject );
		}
	}
}
