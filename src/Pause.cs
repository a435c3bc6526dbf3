/*
 * Pauses and resumes play by setting Time.timeScale and toggling the pause panel, and offers exits
 * to the level-select and main-menu scenes. Pausing also requests an ad through UnityAdsHelper.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.Advertisements;

public class Pause : MonoBehaviour
{
    public GameObject pause_popup;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void pause()
    {
        UnityAdsHelper.ShowAd();
        // A time scale of 0 stops physics and any motion scaled by Time.deltaTime, while UI
        // buttons still respond.
        Time.timeScale = 0;
        pause_popup.SetActive(true);
    }
    public void resume()
    {
        Time.timeScale = 1;
        pause_popup.SetActive(false);
    }
    public void missions()
    {

        // Time.timeScale is global and survives a scene load, so each exit resets it to 1 first;
        // otherwise the next scene would start frozen.
        Time.timeScale = 1;
        SceneManager.LoadScene("LevelSelection");
    }
    public void home()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene("MainMenu");
    }
    private IEnumerator ShowAdd()
    {
        // Polls once per frame until an ad is ready, then shows it. The coroutine runs only when
        // started with StartCoroutine.
        while (Advertisement.IsReady() == false)
        {
            yield return null;
        }
        Advertisement.Show();
    }
}
