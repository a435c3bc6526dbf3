/*
 * When the player enters this trigger, it hides the UI, fire and globe and switches to a separate
 * camera. Four seconds later it restores the UI, turns the camera off, reveals the city and sets a
 * sunny skybox.
 */
using UnityEngine;

public class CityEnter : MonoBehaviour {

    public GameObject canvass, newyork, city, globe, cam, fire;
    public Material sunny;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider collision)
    {
        if(collision.gameObject.tag=="Player")
        {       
            canvass.SetActive(false);
            cam.SetActive(true);
            fire.SetActive(false);
            globe.SetActive(false);
            // Invoke finds the method by this string, so it must match the name of cam_off
            // exactly.
            Invoke("cam_off", 4);
        }
    }
    void cam_off()
    {
        canvass.SetActive(true);
        cam.SetActive(false);
        newyork.SetActive(true);
        city.SetActive(true);
        RenderSettings.skybox = sunny;
    }
}
