/*
 * Writes the sum of the nine stored stage scores, to three decimals, into this object's UILabel
 * after the prefix "Total Score : ". Keys never saved count as 0.
 */
using UnityEngine;

public class Totalscore : MonoBehaviour
{

    private UILabel _label2;
    // Use this for initialization
    void Start()
    {


        _label2 = GetComponent<UILabel>();
        float score01 = PlayerPrefs.GetFloat ("score01");
        float score02 = PlayerPrefs.GetFloat ("score02");
        float score03 = PlayerPrefs.GetFloat ("score03");
        float score04 = PlayerPrefs.GetFloat ("score04");
        float score05 = PlayerPrefs.GetFloat ("score05");
        float score06 = PlayerPrefs.GetFloat ("score06");
        float score07 = PlayerPrefs.GetFloat ("score07");
        float score08 = PlayerPrefs.GetFloat ("score08");
        float score09 = PlayerPrefs.GetFloat ("score09");
        // With 10.5 and 20.25 stored and the rest missing, the label reads "Total Score : 30.750".
        float totalScore = score01 + score02 + score03 + score04 + score05  + score06 + score07 + score08 + score09;
        _label2.text = "Total Score : " + totalScore.ToString ("f3");
    }

    // Update is called once per frame
    void Update()
    {
    }
}
