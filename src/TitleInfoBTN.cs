/*
 * Keeps only the info panel that matches the running device, hiding the other two of "iphoneinfo",
 * "ipadinfo" and "Androidinfo". On iOS the choice rests on the device model string containing
 * "iPad". On any other platform, such as the editor, all three stay visible.
 */
using UnityEngine;

public class TitleInfoBTN : MonoBehaviour {
	
	void Start () {
        if(Application.platform == RuntimePlatform.Android){
            GameObject obja = GameObject.Find("iphoneinfo");
            obja.SetActive(false);
            GameObject objb = GameObject.Find("ipadinfo");
            objb.SetActive(false);
        }
        
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            if(SystemInfo.deviceModel.Contains("iPad")){             
                GameObject obja = GameObject.Find("iphoneinfo");
                obja.SetActive(false);
                GameObject objb = GameObject.Find("Androidinfo");
                objb.SetActive(false);
            }else{
                GameObject obja = GameObject.Find("ipadinfo");
                obja.SetActive(false);
                GameObject objb = GameObject.Find("Androidinfo");
                objb.SetActive(false);
            }
        }    
	}
	
	void Update () {
	}
}
