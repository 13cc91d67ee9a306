/*
 * Handles menu button presses on the title, information and stage-select screens. Every public
 * handler fetches this object's AudioSource and plays its clip once, so that component and a clip
 * must be present. Scene-changing handlers also activate the optional transition object. They then
 * use Invoke to call a Loading_ method by name 0.4 seconds later, and that method loads the scene
 * with Application.LoadLevel. Stage buttons record their number under "Stagesno" before loading,
 * which StageChoise and the clear-score labels read back later.
 */
using UnityEngine;

public class UITouch_Title : MonoBehaviour
{
    AudioSource sound01;

    /// <summary>
    /// Optional: the checks below skip it when it is unassigned or destroyed.
    /// </summary>
    public EMTransition transition;

public void START(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   if(transition){
      transition.gameObject.SetActive(true);
      }
    // Invoke finds its target by string name, so renaming a Loading_ method breaks the call
    // without a compile error. The target scene must also be in the build list.
    Invoke ("Loading_Stageselects", 0.4f);
}
    
    void Loading_Stageselects(){
    // LoadLevel replaces the current scene, so this object is torn down unless kept by
    // DontDestroyOnLoad, as Commonobjs does.
    Application.LoadLevel("Stageselects");
    }

public void MoreInfo(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   if(transition){
      transition.gameObject.SetActive(true);
      }
    Invoke ("Loading_Information", 0.4f);
}
    
    void Loading_Information(){
    Application.LoadLevel("Information");
    }

public void MoreApps(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
  // Opens a store page only on Android or iOS; elsewhere only the sound plays.
  if(Application.platform == RuntimePlatform.Android){
      Application.OpenURL ("https://play.google.com/store/apps/developer?id=58+WORKS");
  }
  if(Application.platform == RuntimePlatform.IPhonePlayer){
      Application.OpenURL ("itms-apps://itunes.com/apps/vallavik");
  }
}

public void Website(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
  // Only iOS opens a page; other platforms just play the sound.
  if(Application.platform == RuntimePlatform.IPhonePlayer){
      Application.OpenURL ("http://www.vallavik.example/");
  }
}   

public void Done(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   if(transition){
      transition.gameObject.SetActive(true);
      }
    Invoke ("Loading_Title", 0.4f);
}
    void Loading_Title(){
    Application.LoadLevel("Title");
    }

public void Stage01(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   // Saved before loading so the chosen stage survives the scene change. Stage 1 is stored here,
   // and each following handler stores its own number from 2 to 9.
   int stseg = 1;
   PlayerPrefs.SetInt("Stagesno",stseg );
   if(transition){
      transition.gameObject.SetActive(true);
      }
    Invoke ("Loading_Stage01", 0.4f);
}

public void Stage02(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   int stseg = 2;
   PlayerPrefs.SetInt("Stagesno",stseg );
   if(transition){
      transition.gameObject.SetActive(true);
      }
    Invoke ("Loading_Stage02", 0.4f);
}

public void Stage03(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   int stseg = 3;
   PlayerPrefs.SetInt("Stagesno",stseg );
   if(transition){
      transition.gameObject.SetActive(true);
      }
    Invoke ("Loading_Stage03", 0.4f);
}

public void Stage04(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   int stseg = 4;
   PlayerPrefs.SetInt("Stagesno",stseg );
   if(transition){
      transition.gameObject.SetActive(true);
      }
    Invoke ("Loading_Stage04", 0.4f);
}

public void Stage05(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   int stseg = 5;
   PlayerPrefs.SetInt("Stagesno",stseg );
   if(transition){
      transition.gameObject.SetActive(true);
      }
    Invoke ("Loading_Stage05", 0.4f);
}

public void Stage06(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   int stseg = 6;
   PlayerPrefs.SetInt("Stagesno",stseg );
   if(transition){
      transition.gameObject.SetActive(true);
      }
    Invoke ("Loading_Stage06", 0.4f);
}

public void Stage07(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   int stseg = 7;
   PlayerPrefs.SetInt("Stagesno",stseg );
   if(transition){
      transition.gameObject.SetActive(true);
      }
    Invoke ("Loading_Stage07", 0.4f);
}

public void Stage08(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   int stseg = 8;
   PlayerPrefs.SetInt("Stagesno",stseg );
   if(transition){
      transition.gameObject.SetActive(true);
      }
    Invoke ("Loading_Stage08", 0.4f);
}

public void Stage09(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
   int stseg = 9;
   PlayerPrefs.SetInt("Stagesno",stseg );
   if(transition){
      transition.gameObject.SetActive(true);
      }
    Invoke ("Loading_Stage09", 0.4f);
}

    /// <summary>
    /// Opens the platform leaderboard through RankingUtility; no score is sent here.
    /// </summary>
    public void GameCenter(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
         RankingUtility.ShowLeaderboardUI ();
    }

    /// <summary>
    /// Adds the nine stored scores as Totalscore does, but the share text uses the float's default
    /// formatting rather than three decimals.
    /// </summary>
    public void SocialCon(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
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
        if(Application.platform == RuntimePlatform.Android){  
            SocialConnector.Share("Hazard Girl SCORE : " + totalScore ," https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME");
        }
        if(Application.platform == RuntimePlatform.IPhonePlayer){  
            // On iOS an image is attached, read from the app's data path plus
            // "/Raw/socialimage.png", where bundled streaming assets sit on that platform.
            SocialConnector.Share("Hazard Girl SCORE : " + totalScore ,"http://itunes.apple.com/app/idYOUR_APP_ID",Application.dataPath + "/Raw/socialimage.png");
        }    
    }
    
    /// <summary>
    /// Reached only from StageChoise when the stored stage is 10.
    /// </summary>
    void Loading_Ending(){
    Application.LoadLevel("Ending");
    }
    
    /// <summary>
    /// Each Loading_StageNN name must match the string passed to Invoke by its Stage handler and by
    /// StageChoise. The scene names Stage01 to Stage09 follow the same numbering.
    /// </summary>
    void Loading_Stage01(){
    Application.LoadLevel("Stage01");
    }
    
    void Loading_Stage02(){
    Application.LoadLevel("Stage02");
    }
    
    void Loading_Stage03(){
    Application.LoadLevel("Stage03");
    }
    
    void Loading_Stage04(){
    Application.LoadLevel("Stage04");
    }
    
    void Loading_Stage05(){
    Application.LoadLevel("Stage05");
    }
    
    void Loading_Stage06(){
    Application.LoadLevel("Stage06");
    }
    
    void Loading_Stage07(){
    Application.LoadLevel("Stage07");
    }
    
    void Loading_Stage08(){
    Application.LoadLevel("Stage08");
    }
    
    void Loading_Stage09(){
    Application.LoadLevel("Stage09");
    }
    
    /// <summary>
    /// Reloads the scene for the stage number in "Stagesno": values 1 to 9 load Stage01 to Stage09,
    /// and 10 loads Ending. For example, 4 writes 4 back and loads Stage04 after 0.4 seconds. With
    /// 0, which a first run returns, or any value above 10, the transition is still activated but
    /// no scene is loaded.
    /// </summary>
    public void StageChoise(){
   sound01 = GetComponent<AudioSource> ();
   sound01.PlayOneShot (sound01.clip);
       if(transition){
          transition.gameObject.SetActive(true);
          }   
     int stage = PlayerPrefs.GetInt("Stagesno");
     if(stage == 1){
          int stseg = 1;
          PlayerPrefs.SetInt("Stagesno",stseg);
          Invoke ("Loading_Stage01", 0.4f);
     }else if(stage == 2){
          int stseg = 2;
          PlayerPrefs.SetInt("Stagesno",stseg);  
          Invoke ("Loading_Stage02", 0.4f);     
     }else if(stage == 3){
          int stseg = 3;
          PlayerPrefs.SetInt("Stagesno",stseg);
          Invoke ("Loading_Stage03", 0.4f);
     }else if(stage == 4){
          int stseg = 4;
          PlayerPrefs.SetInt("Stagesno",stseg); 
          Invoke ("Loading_Stage04", 0.4f);     
     }else if(stage == 5){
          int stseg = 5;
          PlayerPrefs.SetInt("Stagesno",stseg);
          Invoke ("Loading_Stage05", 0.4f);
     }else if(stage == 6){
          int stseg = 6;
          PlayerPrefs.SetInt("Stagesno",stseg);  
          Invoke ("Loading_Stage06", 0.4f);     
     }else if(stage == 7){
          int stseg = 7;
          PlayerPrefs.SetInt("Stagesno",stseg);
          Invoke ("Loading_Stage07", 0.4f);
     }else if(stage == 8){
          int stseg = 8;
          PlayerPrefs.SetInt("Stagesno",stseg);  
          Invoke ("Loading_Stage08", 0.4f);     
     }else if(stage == 9){
          int stseg = 9;
          PlayerPrefs.SetInt("Stagesno",stseg);
          Invoke ("Loading_Stage09", 0.4f);
     }else if(stage == 10){
          int stseg = 10;
          PlayerPrefs.SetInt("Stagesno",stseg);  
          // Stage 10 leads to the Ending scene rather than a stage scene.
          Invoke ("Loading_Ending", 0.4f);     
     }     
    }
    void Start ()
    {
    }
    
    void Update ()
    {
          
    }
}
