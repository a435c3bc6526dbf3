using UnityEngine;

public class Load : MonoBehaviour
{


    // Use this for initialization
    void Awake()
    {
        // Runs in Awake, so the interstitial is requested before any Start in the scene.
        AdmobAddsCalling.showInterstitail();
    }

    // Update is called once per frame
    void Update()
    {


    }
}
