/*
 * Garage screen for choosing and buying UFOs. Purchases spend the saved grandtotal and store
 * ownership flags that Start reads to unlock the select buttons on later visits. Three panels are
 * paged with left and right buttons. Choosing a UFO saves its number and loads level selection
 * after four seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Garage : MonoBehaviour {

    public GameObject loading;
    public GameObject info;
    public Text score;
    public GameObject first, second, third;
    public Button select2, select3;
    public GameObject buy1, buy2;

    void Start()
    {
        
        if (PlayerPrefs.GetInt("ufo1") == 1)
        {
            select2.interactable = true;
            buy1.SetActive(false);
        }
        // ufo2 is stored as 2, not 1, so this check must stay in step with purchase2.
        if (PlayerPrefs.GetInt("ufo2") == 2)
        {
            select3.interactable = true;
            buy2.SetActive(false);
        }
    }
    void Update()
    {
        score.text = "" + PlayerPrefs.GetInt("grandtotal");
    }

    public void back() {
        SceneManager.LoadScene("MainMenu");
    }

    public void Car_start(int ufoNumber)
    {
        // IngameUFO uses this value as an index into its levels array, so it must be a valid index
        // there.
        PlayerPrefs.SetInt("UFONumber", ufoNumber);
        // The four-second delay keeps the loading panel visible before the scene changes.
        Invoke("selection", 4);
        loading.SetActive(true);
    }
    void selection() {
        SceneManager.LoadScene("LevelSelection");
    }

    public void first_right()
    {
        first.SetActive(false);
        second.SetActive(true);
    }

    public void sec_left()
    {
        first.SetActive(true);
        second.SetActive(false);
    }

    public void sec_right()
    {
        third.SetActive(true);
       second.SetActive(false);
    }
    public void third_left()
    {
        second.SetActive(true);
        third.SetActive(false);
    }


    public void purchase1() {
        // These two checks are not linked by else, but their conditions exclude each other. For
        // example, with 6000 saved, only the second one runs and leaves 1000.
        if (PlayerPrefs.GetInt("grandtotal") < 5000)
        {
            info.SetActive(true);
        }
        if(PlayerPrefs.GetInt("grandtotal")>=5000)
        {
            PlayerPrefs.SetInt("ufo1",1);
            select2.interactable = true;
            buy1.SetActive(false);
            PlayerPrefs.SetInt("grandtotal", PlayerPrefs.GetInt("grandtotal")-5000);
        }
    }

    public void purchase2()
    {
        if (PlayerPrefs.GetInt("grandtotal") < 7000)
        {
            info.SetActive(true);
        }
        if (PlayerPrefs.GetInt("grandtotal") >= 7000)
        {
            PlayerPrefs.SetInt("ufo2", 2);
            select3.interactable = true;
            buy2.SetActive(false);
            PlayerPrefs.SetInt("grandtotal", PlayerPrefs.GetInt("grandtotal")-7000);
        }
    }

    public void info_off()
    {
        info.SetActive(false);
    }

    


    /// <summary>
    /// Pays 500 to grandtotal only when an ad is ready, and does nothing otherwise.
    /// </summary>
    public void ShowAdd()
    {
        if (Advertisement.IsReady())
        {
            UnityAdsHelper.ShowAd();
            PlayerPrefs.SetInt("grandtotal", PlayerPrefs.GetInt("grandtotal") + 500);
            // GameComplete.Update writes totalsum back into grandtotal every frame, so adding the
            // 500 here too keeps that write from undoing the reward.
            GameComplete.totalsum += 500;
            Advertisement.Show();
        }
    }

	}
