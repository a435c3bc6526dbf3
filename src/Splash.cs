using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
      AdmobAddsCalling.bannerView.Show();

        // The splash shows for 3.5 seconds, then MainMenu loads.
        Invoke("splash", 3.5f);
    }

    // Update is called once per frame
    void Update()
    {

    }
    void splash()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
