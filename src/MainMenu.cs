/*
 * Handles the main menu's buttons. It shows the saved grand total each frame, opens and closes the
 * info, how-to-play and settings panels, sets the global volume, opens two external web pages and
 * quits. Play shows the loading overlay and loads the Garage scene four seconds later through a
 * name-based Invoke.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class MainMenu : MonoBehaviour
{
    public GameObject how_to_play;
    public GameObject loading;
    public Text score;
    public GameObject info_screen;
    public GameObject sound;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame from PlayerPrefs; it shows 0 when nothing has been saved.
        score.text = "" + PlayerPrefs.GetInt("grandtotal");
    }

    public void play()
    {
        loading.SetActive(true);
        Invoke("garage", 4f);
    }
    void garage()
    {
        SceneManager.LoadScene("Garage");
    }
    public void fb()
    {
        Application.OpenURL("https://www.facebook.com/Lorrazo-100000000000000/");
    }
    public void morefun()
    {
        Application.OpenURL("https://play.google.com/store/search?q=lorrazo&hl=en");
    }
    public void info()
    {
        info_screen.SetActive(true);
    }
    public void info_off()
    {
        info_screen.SetActive(false);
    }
    public void settingOn()
    {
        sound.SetActive(true);
    }
    public void settingOff()
    {
        sound.SetActive(false);
    }
    public void soundOn()
    {
        // AudioListener.volume is static and global, so this mutes or restores every sound and
        // keeps its value across later scene loads.
        AudioListener.volume = 1;
    }
    public void soundOff()
    {
        AudioListener.volume = 0;
    }
    public void exit()
    {
        // Application.Quit has no effect in the editor.
        Application.Quit();
    }
    public void play_info()
    {
        how_to_play.SetActive(true);
        // Opening how-to-play from the info screen closes the info screen, so only one panel
        // shows.
        info_screen.SetActive(false);
    }
    public void play_off()
    {
        how_to_play.SetActive(false);
    }
}
