/*
 * On scene start, reports the total score to the leaderboard. It then hides the "btnNN" button and
 * "numbNN" label of each stage above the cleared count stored under "Stages". Each check is
 * independent. With a count of 4, stages 05 through 09 are hidden and 02 through 04 stay. With no
 * saved value the count is 0, so 02 through 09 are all hidden. Stage 01's objects are never
 * touched.
 */
using UnityEngine;

public class StageCLoad : MonoBehaviour {
    void Start () {
        RankingUtility.ReportScore ();
        int clears = PlayerPrefs.GetInt("Stages");
        if(clears < 9 ){
            // GameObject.Find only returns active objects, so each named object must be active at
            // start. A null result throws here and skips the remaining lower stages.
            GameObject obj = GameObject.Find("btn09");
            obj.SetActive(false);
            GameObject objc = GameObject.Find("numb09");
            objc.SetActive(false);
        }
        if(clears < 8 ){
            GameObject obj = GameObject.Find("btn08");
            obj.SetActive(false);
            GameObject objc = GameObject.Find("numb08");
            objc.SetActive(false);
        }
        if(clears < 7 ){
            GameObject obj = GameObject.Find("btn07");
            obj.SetActive(false);
            GameObject objc = GameObject.Find("numb07");
            objc.SetActive(false);
        }
        if(clears < 6 ){
            GameObject obj = GameObject.Find("btn06");
            obj.SetActive(false);
            GameObject objc = GameObject.Find("numb06");
            objc.SetActive(false);
        }
        if(clears < 5 ){
            GameObject obj = GameObject.Find("btn05");
            obj.SetActive(false);
            GameObject objc = GameObject.Find("numb05");
            objc.SetActive(false);
        }
        if(clears < 4 ){
            GameObject obj = GameObject.Find("btn04");
            obj.SetActive(false);
            GameObject objc = GameObject.Find("numb04");
            objc.SetActive(false);
        }
        if(clears < 3 ){
            GameObject obj = GameObject.Find("btn03");
            obj.SetActive(false);
            GameObject objc = GameObject.Find("numb03");
            objc.SetActive(false);
        }
        if(clears < 2 ){
            GameObject obj = GameObject.Find("btn02");
            obj.SetActive(false);
            GameObject objc = GameObject.Find("numb02");
            objc.SetActive(false);
        }
    }
	
	void Update () {
	}
}
