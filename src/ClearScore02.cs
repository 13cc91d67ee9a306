/*
 * Shows one stored stage score in this object's UILabel, chosen from the "Stagesno" value. Each
 * stage from 2 to 10 reads the key numbered one lower, so stage 2 shows "score01" and stage 10
 * shows "score09". These are the same keys that Totalscore and RankingUtility add up. A missing
 * key yields 0, and any other stage value leaves the label untouched.
 */
using UnityEngine;

public class ClearScore02 : MonoBehaviour
{
	private UILabel _label4;
	// Use this for initialization
	void Start ()
	{
		_label4 = GetComponent<UILabel> ();
		int stage = PlayerPrefs.GetInt("Stagesno");
		if(stage == 2 ) {
	         float score01 = PlayerPrefs.GetFloat ("score01");	
		    // Shown to three decimals, so 7 appears as "7.000".
		    _label4.text = score01.ToString ("f3");
		} else if(stage == 3 ) {
		   float score02 = PlayerPrefs.GetFloat ("score02");		    
		    _label4.text = score02.ToString ("f3");
		} else if(stage == 4 ) {
            float score03 = PlayerPrefs.GetFloat ("score03");
		    _label4.text = score03.ToString ("f3");
		} else if(stage == 5 ) {
            float score04 = PlayerPrefs.GetFloat ("score04");
		    _label4.text = score04.ToString ("f3");
		} else if(stage == 6 ) {
            float score05 = PlayerPrefs.GetFloat ("score05");
		    _label4.text = score05.ToString ("f3");
		} else if(stage == 7 ) {
            float score06 = PlayerPrefs.GetFloat ("score06");
		    _label4.text = score06.ToString ("f3");
		} else if(stage == 8 ) {
            float score07 = PlayerPrefs.GetFloat ("score07");
		    _label4.text = score07.ToString ("f3");
		} else if(stage == 9 ) {
            float score08 = PlayerPrefs.GetFloat ("score08");
		    _label4.text = score08.ToString ("f3");
		} else if(stage == 10 ) {
            float score09 = PlayerPrefs.GetFloat ("score09");
		    _label4.text = score09.ToString ("f3");
		}	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
