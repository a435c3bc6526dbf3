/*
 * Drives the level-select screen. On start it enables the button of each level from 2 to 10 whose
 * unlock flag is saved in PlayerPrefs, and every frame it shows the saved grand total. The ten
 * level panels are shown in pages of four, four and two, and the next and back methods move
 * between pages by toggling panels and the matching arrow objects. Picking a level saves its
 * number under "Levelnumber", shows the loading overlay and loads the GamePlay scene four seconds
 * later.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{

    public GameObject Loading;
    public Text score;
    /// <summary>
    /// One arrow per page: index 0 on page one, 1 on page two and 2 on page three; the paging
    /// methods keep only the entry for the current page active.
    /// </summary>
    public GameObject[] next;
    public GameObject[] back;
    /// <summary>
    /// Ten panels, indexed 0 to 9: page one is 0-3, page two is 4-7 and page three is 8-9.
    /// </summary>
    public GameObject[] levels;

    /// <summary>
    /// Level 1 has no field here, so Start never changes it.
    /// </summary>
    public Button Level2;
    public Button Level3;
    public Button Level4;
    public Button Level5;
    public Button Level6;
    public Button Level7;
    public Button Level8;
    public Button Level9;
    public Button Level10;


    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a button stays as set in the scene
        // until its own number is saved, for example "lev2" = 2. Buttons are only ever enabled
        // here, never disabled.
        if (PlayerPrefs.GetInt("lev2") == 2)
        {
            Level2.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("lev3") == 3)
        {
            Level3.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("lev4") == 4)
        {
            Level4.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("lev5") == 5)
        {
            Level5.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("lev6") == 6)
        {
            Level6.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("lev7") == 7)
        {
            Level7.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("lev8") == 8)
        {
            Level8.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("lev9") == 9)
        {
            Level9.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("lev10") == 10)
        {
            Level10.GetComponent<Button>().interactable = true;
        }
    }

    void Update()
    {
        // Read every frame, so a total saved elsewhere shows up without reloading this scene.
        score.text = "" + PlayerPrefs.GetInt("grandtotal");

    }
    public void level_start(int levelNumber)
    {
        // Saved to PlayerPrefs so the chosen level number survives the scene change.
        PlayerPrefs.SetInt("Levelnumber", levelNumber);
        Loading.SetActive(true);
        // Invoke finds the method by name, so renaming game without changing this string stops the
        // load. The 4 s wait keeps the loading overlay on screen.
        Invoke("game", 4f);
    }
    void game()
    {
        SceneManager.LoadScene("GamePlay");
    }
    public void next1()
    {
        // Page one to page two: hides panels 0-3, shows panels 4-7 and swaps to the page-two
        // arrows.
        levels[0].SetActive(false);
        levels[1].SetActive(false);
        levels[2].SetActive(false);
        levels[3].SetActive(false);
        levels[4].SetActive(true);
        levels[5].SetActive(true);
        levels[6].SetActive(true);
        levels[7].SetActive(true);
        next[0].SetActive(false);
        next[1].SetActive(true);
        back[0].SetActive(false);
        back[1].SetActive(true);
    }
    public void next2()
    {
        // Page two to page three: the last page has only panels 8 and 9.
        levels[4].SetActive(false);
        levels[5].SetActive(false);
        levels[6].SetActive(false);
        levels[7].SetActive(false);
        levels[8].SetActive(true);
        levels[9].SetActive(true);
        next[1].SetActive(false);
        next[2].SetActive(true);
        back[1].SetActive(false);
        back[2].SetActive(true);
    }

    public void back1()
    {
        // Exact inverse of next1. Both methods must list the same indices, or panels from both
        // pages stay visible.
        levels[0].SetActive(true);
        levels[1].SetActive(true);
        levels[2].SetActive(true);
        levels[3].SetActive(true);
        levels[4].SetActive(false);
        levels[5].SetActive(false);
        levels[6].SetActive(false);
        levels[7].SetActive(false);
        next[0].SetActive(true);
        next[1].SetActive(false);
        back[0].SetActive(true);
        back[1].SetActive(false);
    }
    public void back2()
    {
        // Exact inverse of next2.
        levels[4].SetActive(true);
        levels[5].SetActive(true);
        levels[6].SetActive(true);
        levels[7].SetActive(true);
        levels[8].SetActive(false);
        levels[9].SetActive(false);
        next[1].SetActive(true);
        next[2].SetActive(false);
        back[1].SetActive(true);
        back[2].SetActive(false);
    }

    public void garageback()
    {
        // Loads at once, with no loading overlay or delay.
        SceneManager.LoadScene("Garage");
    }
}
