/*
 * Wraps Unity's Social API. Awake signs in the local user, and the static helpers open the
 * leaderboard UI or report the combined stage scores. The callbacks only write log lines.
 */
using UnityEngine;

public class RankingUtility : MonoBehaviour {
	
	void Awake () {
		Auth ();
	}
	
	public static void Auth () {
		// Sign-in completes asynchronously, and ProcessAuthentication receives the result.
		Social.localUser.Authenticate (ProcessAuthentication);
	}
	
	static void ProcessAuthentication (bool success) {
		if (success) {
			Debug.Log ("Authenticated, checking achievements");
		} else {
			Debug.Log ("Failed to authenticate");
		}
	}
	
	public static void ShowLeaderboardUI () {
		Social.ShowLeaderboardUI ();
	}

	/// <summary>
	/// Sums the nine stored stage scores, with missing ones counting as 0. The total is reported as
	/// a truncated int in thousandths, so 12.3456 is sent as 12345.
	/// </summary>
	public static void ReportScore () {
        string leaderboardID = "HazardGirl";
        // Set the score to submit
        float score01 = PlayerPrefs.GetFloat ("score01");
        float score02 = PlayerPrefs.GetFloat ("score02");
        float score03 = PlayerPrefs.GetFloat ("score03");
        float score04 = PlayerPrefs.GetFloat ("score04");
        float score05 = PlayerPrefs.GetFloat ("score05");
        float score06 = PlayerPrefs.GetFloat ("score06");
        float score07 = PlayerPrefs.GetFloat ("score07");
        float score08 = PlayerPrefs.GetFloat ("score08");
        float score09 = PlayerPrefs.GetFloat ("score09");
        float totalScore = score01 + score02 + score03 + score04 + score05  + score06 + score07 + score08 + score09;
		//actionで成績を登録（行う処理は今回はログです）
		Social.ReportScore((int)(totalScore * 1000), leaderboardID, (bool success) => {
			Debug.Log(success ? "スコア報告は成功しました" : "スコア報告は失敗しました" );
		});
	}
}
