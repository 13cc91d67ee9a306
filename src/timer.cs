/*
 * Runs a 30-second countdown shown on a UILabel, and loads the Gameover scene additively once the
 * time is used up. timevalue adds up elapsed time and timevalue2 holds the remaining time.
 * hanhenz2 stops the countdown after it expires, and hanhenz3 keeps Gameover from loading twice.
 * Scoresave works only while time remains. It stores the remaining time as the stage's latest and
 * best score and advances the stored stage numbers. It then reports the score, loads Stageclear
 * and spawns a LightningState prefab at the player object.
 */
using UnityEngine;



public class timer : MonoBehaviour {
public float timevalue;
public float timevalue2;
    private UILabel _label;
    public bool hanhenz2;
    public bool hanhenz3;


    void Start () {
        _label = GetComponent<UILabel>();
        timevalue=0;
		timevalue2=30;
        hanhenz2 = false;
        hanhenz3 = false;

    }

    void Update () {

        if (hanhenz2==false) { 
// Clamping to zero keeps the label from showing a negative value. TimerStops sets hanhenz2, so
// Update skips this whole block from the next frame on.
if (timevalue2<=0) {
			timevalue2=0;
                TimerStops();

	_label.text = timevalue2.ToString("f3");

                Gameovers();
} else {
       timevalue = timevalue + Time.deltaTime;
			// Remaining time is 30 minus elapsed time, so after 12.5 seconds the label reads
			// "17.500". Time.deltaTime follows Time.timeScale, so pausing time also pauses the
			// countdown.
			timevalue2 = 30 - timevalue;
	_label.text = timevalue2.ToString("f3");
       
			
}
      }//if (hanhenz2

        }//void Update () {

    void TimerStops() {
        hanhenz2 = true;

    }

    void Gameovers() {
        // hanhenz3 makes Gameover load at most once, however often this is called.
        if (hanhenz3 == false) {
           hanhenz3 = true;
 Application.LoadLevelAdditive("Gameover");
        }//if (hanhenz3 == false) {
    }//  void Gameovers() {
   
   
void Scoresave(){
		// Nothing is saved when no time is left, including when it is exactly zero.
		if(timevalue2>0){

			// Stagesno is the stage just played and Stages is the highest stage reached. GetInt
			// returns 0 for a missing key, so no branch matches, but the lightning below still
			// spawns.
			int stage = PlayerPrefs.GetInt("Stagesno");
			int clears = PlayerPrefs.GetInt("Stages");
			if(stage==1){
    			// The "i" key always takes this run's time, while the plain key keeps only the
    			// best. GetFloat defaults to 0, so a stage's first clear with any positive time
    			// becomes its best.
    			PlayerPrefs.SetFloat("score01i", timevalue2);

				float score01 = PlayerPrefs.GetFloat("score01");
				if(score01<timevalue2){PlayerPrefs.SetFloat("score01", timevalue2);}
				int StageNO =2;
						PlayerPrefs.SetInt("Stagesno",StageNO);
				// Stages only ever rises. Replaying stage 1 after reaching 5 sets Stagesno to 2
				// but leaves Stages at 5.
				if(clears<2){
				PlayerPrefs.SetInt("Stages",StageNO);				
				}
RankingUtility.ReportScore();


Application.LoadLevelAdditive("Stageclear");

			}else if(stage==2){
PlayerPrefs.SetFloat("score02i", timevalue2);

				float score02 = PlayerPrefs.GetFloat("score02");
				if(score02<timevalue2){PlayerPrefs.SetFloat("score02", timevalue2);}
				int StageNO =3;
				PlayerPrefs.SetInt("Stagesno",StageNO);
				if(clears<3){
				PlayerPrefs.SetInt("Stages",StageNO);				
				}
RankingUtility.ReportScore();


Application.LoadLevelAdditive("Stageclear");
        
   }else if(stage==3){
PlayerPrefs.SetFloat("score03i", timevalue2);

      float score03 = PlayerPrefs.GetFloat("score03");
				if(score03<timevalue2){PlayerPrefs.SetFloat("score03", timevalue2);}
				int StageNO =4;
				PlayerPrefs.SetInt("Stagesno",StageNO);
				if(clears<4){
				PlayerPrefs.SetInt("Stages",StageNO);				
				}
RankingUtility.ReportScore();


Application.LoadLevelAdditive("Stageclear");
			
   }else if(stage==4){

PlayerPrefs.SetFloat("score04i", timevalue2);

  float score04 = PlayerPrefs.GetFloat("score04");
				if(score04<timevalue2){PlayerPrefs.SetFloat("score04", timevalue2);}
				int StageNO =5;
				PlayerPrefs.SetInt("Stagesno",StageNO);
				if(clears<5){
				PlayerPrefs.SetInt("Stages",StageNO);				
				}
RankingUtility.ReportScore();


Application.LoadLevelAdditive("Stageclear");
   }else if(stage==5){

PlayerPrefs.SetFloat("score05i", timevalue2);

 float score05 = PlayerPrefs.GetFloat("score05");
				if(score05<timevalue2){PlayerPrefs.SetFloat("score05", timevalue2);}
				int StageNO =6;
				PlayerPrefs.SetInt("Stagesno",StageNO);
				if(clears<6){
				PlayerPrefs.SetInt("Stages",StageNO);				
				}
				RankingUtility.ReportScore();


				Application.LoadLevelAdditive("Stageclear");
   }else if(stage==6){

PlayerPrefs.SetFloat("score06i", timevalue2);

 float score06 = PlayerPrefs.GetFloat("score06");
				if(score06<timevalue2){PlayerPrefs.SetFloat("score06", timevalue2);}
				int StageNO =7;
				PlayerPrefs.SetInt("Stagesno",StageNO);
				if(clears<7){
				PlayerPrefs.SetInt("Stages",StageNO);				
				}
        
RankingUtility.ReportScore();


Application.LoadLevelAdditive("Stageclear");
   }else if(stage==7){

PlayerPrefs.SetFloat("score07i", timevalue2);


 float score07 = PlayerPrefs.GetFloat("score07");
				if(score07<timevalue2){PlayerPrefs.SetFloat("score07", timevalue2);}
				int StageNO =8;
				PlayerPrefs.SetInt("Stagesno",StageNO);
				if(clears<8){
				PlayerPrefs.SetInt("Stages",StageNO);				
				}
RankingUtility.ReportScore();


Application.LoadLevelAdditive("Stageclear");
   }else if(stage==8){

PlayerPrefs.SetFloat("score08i", timevalue2);

 float score08 = PlayerPrefs.GetFloat("score08");
				if(score08<timevalue2){PlayerPrefs.SetFloat("score08", timevalue2);}
				int StageNO =9;
							PlayerPrefs.SetInt("Stagesno",StageNO);
				if(clears<9){
								PlayerPrefs.SetInt("Stages",StageNO);				
				}
RankingUtility.ReportScore();


Application.LoadLevelAdditive("Stageclear");
   }else if(stage==9){
   	PlayerPrefs.SetFloat("score09i", timevalue2);

	float score09 = PlayerPrefs.GetFloat("score09");
				if(score09<timevalue2){PlayerPrefs.SetFloat("score09", timevalue2);}
				// After stage 9, Stagesno becomes 10, and no branch here handles stage 10.
				int StageNO = 10;
									PlayerPrefs.SetInt("Stagesno",StageNO);
				if(clears<10){
				PlayerPrefs.SetInt("Stages",StageNO);				
				}
RankingUtility.ReportScore();


Application.LoadLevelAdditive("Stageclear");

   }

	// This needs an active object named LORISUIT_RB, because its transform is read right away.
	GameObject player = GameObject.Find("LORISUIT_RB");
            GameObject obj = (GameObject)Resources.Load("LightningState");
            // The prefab spawns at the player's local x and z at a fixed height of 0.5.
            Instantiate(obj, new Vector3(player.transform.localPosition.x, 0.5f, player.transform.localPosition.z), Quaternion.identity);
		}//if(timevalue2>0){
}//void Scoresave(){
    }//public class timer : MonoBehaviour {
