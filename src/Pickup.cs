/*
 * Switches between two views. pick_on hides the fire object, the main camera and the pick-on
 * button, and shows the pick-off button and the light. pick_off undoes exactly those five changes.
 */
using UnityEngine;

public class Pickup : MonoBehaviour
{
    public GameObject fire;
    public GameObject main_cam;
    public GameObject light;
    public GameObject pickOn;
    public GameObject pickOff;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Both methods must toggle the same five objects to opposite states, or switching back leaves
    /// one of them out of place.
    /// </summary>
    public void pick_on()
    {
        fire.SetActive(false);
        main_cam.SetActive(false);
        pickOn.SetActive(false);
        pickOff.SetActive(true);
        light.SetActive(true);
    }
    public void pick_off()
    {
        fire.SetActive(true);
        main_cam.SetActive(true);
        pickOn.SetActive(true);
        pickOff.SetActive(false);
        light.SetActive(false);
    }
}
