/*
 * Holds the ad unit and game IDs as static strings. AdmobAddsCalling reads the two AdMob IDs when
 * its own statics are initialized.
 */
using UnityEngine;

public class GameIds : MonoBehaviour {

    public static string admobBannerId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";
    public static string admobInterstitialId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";
    public static string unityId = "UNITY_GAME_ID";
    public static string rateusUrl = "";

    void Start()  {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
