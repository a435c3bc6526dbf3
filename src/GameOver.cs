/*
 * Game-over screen. It shows an ad on start, displays the saved grandtotal every frame, and has
 * buttons that load the garage, level selection or main menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour {

    public Text score;
	// Use this for initialization
	void Start () {

        UnityAdsHelper.ShowAd();
    }
	
	// Update is called once per frame
	void Update () {
       
        score.text = "" + PlayerPrefs.GetInt("grandtotal");
    }

    public void garage() {
        SceneManager.LoadScene("Garage");
    }

    public void level() {
        SceneManager.LoadScene("LevelSelection");
    }
     public void home() {
        SceneManager.LoadScene("MainMenu");
    }

    /// <summary>
    /// Polls once per frame until an ad is ready, then shows it. It runs only when started as a
    /// coroutine.
    /// </summary>
    IEnumerator ShowAdd()
    {
        while (!Advertisement.IsReady())
        {
            yield return null;
        }
        Advertisement.Show();
    }
}
