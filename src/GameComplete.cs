/*
 * Level-complete screen. It shows an ad on start, adds the level's totalscore plus a 1000 bonus to
 * the saved grandtotal, writes that sum back every frame and displays both numbers. Its buttons
 * load other scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameComplete : MonoBehaviour {

    public Text finalscore,total;
    public static int totalsum = 0;
	// Use this for initialization
	void Start () {

        UnityAdsHelper.ShowAd();

        // This is computed once from saved values. For example, totalscore 250 and grandtotal 3000
        // give 250 + (3000 + 1000) = 4250.
        totalsum = PlayerPrefs.GetInt("totalscore") + (PlayerPrefs.GetInt("grandtotal")+1000);

    }
	
	// Update is called once per frame
	void Update () {
        PlayerPrefs.SetInt("grandtotal", totalsum);
        total.text = "" + (PlayerPrefs.GetInt("totalscore")+1000);
        finalscore.text = "" + PlayerPrefs.GetInt("grandtotal");
    }

    public void home() {

        SceneManager.LoadScene("MainMenu");
    }

    public void missions()
    {
        SceneManager.LoadScene("LevelSelection");
    }

    public void garage()
    {
        SceneManager.LoadScene("Garage");
    }

    IEnumerator ShowAdd()
    {
        while (!Advertisement.IsReady())
        {
            yield return null;
        }
        Advertisement.Show();
    }
}
