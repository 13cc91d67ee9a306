/*
 * Fills this object's UILabel with a stored stage score picked by the "Stagesno" value. Each stage
 * N reads the key numbered one lower, so stage 2 reads "score01i" and stage 5 reads "score04i". A
 * missing key reads as 0. A stage of 0, 1 or above 10 leaves the label text as it was.
 */
using UnityEngine;

public class ClearScore01 : MonoBehaviour
{
	private UILabel _label3;
	// Use this for initialization
	void Start ()
	{
		_label3 = GetComponent<UILabel> ();
		int stage = PlayerPrefs.GetInt("Stagesno");
		if(stage == 2 ) {
	         float score01i = PlayerPrefs.GetFloat ("score01i");	
		    // "f3" gives three decimals, so 12.5 shows as "12.500".
		    _label3.text = score01i.ToString ("f3");
		} else if(stage == 3 ) {
		   float score02i = PlayerPrefs.GetFloat ("score02i");		    
		    _label3.text = score02i.ToString ("f3");
		} else if(stage == 4 ) {
            float score03i = PlayerPrefs.GetFloat ("score03i");
		    _label3.text = score03i.ToString ("f3");
		} else if(stage == 5 ) {
            float score04i = PlayerPrefs.GetFloat ("score04i");
		    _label3.text = score04i.ToString ("f3");
		} else if(stage == 6 ) {
            float score05i = PlayerPrefs.GetFloat ("score05i");
		    _label3.text = score05i.ToString ("f3");
		} else if(stage == 7 ) {
            float score06i = PlayerPrefs.GetFloat ("score06i");
		    _label3.text = score06i.ToString ("f3");
		} else if(stage == 8 ) {
            float score07i = PlayerPrefs.GetFloat ("score07i");
		    _label3.text = score07i.ToString ("f3");
		} else if(stage == 9 ) {
            float score08i = PlayerPrefs.GetFloat ("score08i");
		    _label3.text = score08i.ToString ("f3");
		} else if(stage == 10 ) {
            float score09i = PlayerPrefs.GetFloat ("score09i");
		    _label3.text = score09i.ToString ("f3");
		}	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
