/*
 * Trigger zones that react when the player enters. Each hides a timer and, depending on this
 * object's own name, switches on a red light and enables the tankdie component on the first few
 * entries of tankactive. One script serves every zone from Danger1 to Danger12, each enabling its
 * own count of tanks, so the inspector array on each zone must be sized to match its name.
 */
using UnityEngine;

public class Danger : MonoBehaviour {

    public GameObject timer;
    public GameObject redlight;
    /// <summary>
    /// Entries are read by fixed index. The array must have at least as many elements as the zone's
    /// highest index used below, and each element must carry a tankdie component, or the trigger
    /// throws partway through.
    /// </summary>
    public GameObject[] tankactive;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Names are compared exactly and case-sensitively. A zone named with different casing, such as
    /// danger3, would hide the timer and enable nothing else. Entering the same zone again sets the
    /// same flags again, which changes nothing for components that are already enabled.
    /// </summary>
    void OnTriggerEnter(Collider collision)
    {
        // This check runs for any zone this script is on, whatever its name, so a zone with an
        // unlisted name still hides the timer.
        if(collision.gameObject.tag=="Player")
        {
            timer.SetActive(false);
        }

        // Danger1 enables indices 0 and 1, two tanks. Each check below differs only in how many
        // leading entries it enables.
        if (collision.gameObject.tag == "Player" && gameObject.name=="Danger1")
        {
            redlight.SetActive(true);

            tankactive[0].GetComponent<tankdie>().enabled = true;
           tankactive[1].GetComponent<tankdie>().enabled = true;

        }
        // Danger2: three tanks, indices 0 to 2.
        if (collision.gameObject.tag == "Player" && gameObject.name == "Danger2")
        {
            redlight.SetActive(true);
            tankactive[0].GetComponent<tankdie>().enabled = true;
            tankactive[1].GetComponent<tankdie>().enabled = true;
            tankactive[2].GetComponent<tankdie>().enabled = true;

        }
        // Danger3: four tanks, indices 0 to 3.
        if (collision.gameObject.tag == "Player" && gameObject.name == "Danger3")
        {
            redlight.SetActive(true);

            tankactive[0].GetComponent<tankdie>().enabled = true;
            tankactive[1].GetComponent<tankdie>().enabled = true;
            tankactive[2].GetComponent<tankdie>().enabled = true;
            tankactive[3].GetComponent<tankdie>().enabled = true;

        }
        // Danger4: five tanks, so its tankactive needs at least five elements.
        if (collision.gameObject.tag == "Player" && gameObject.name == "Danger4")
        {
            redlight.SetActive(true);

            tankactive[0].GetComponent<tankdie>().enabled = true;
            tankactive[1].GetComponent<tankdie>().enabled = true;
            tankactive[2].GetComponent<tankdie>().enabled = true;
            tankactive[3].GetComponent<tankdie>().enabled = true;
            tankactive[4].GetComponent<tankdie>().enabled = true;
        }
        // Danger5 enables four tanks, one fewer than Danger4, so the counts do not strictly grow
        // with the number in the name.
        if (collision.gameObject.tag == "Player" && gameObject.name == "Danger5")
        {
                redlight.SetActive(true);
                tankactive[0].GetComponent<tankdie>().enabled = true;
                tankactive[1].GetComponent<tankdie>().enabled = true;
                tankactive[2].GetComponent<tankdie>().enabled = true;
                tankactive[3].GetComponent<tankdie>().enabled = true;
                
        }
        // Danger6 also enables four, indices 0 to 3.
        if (collision.gameObject.tag == "Player" && gameObject.name == "Danger6")
        {
            redlight.SetActive(true);
            tankactive[0].GetComponent<tankdie>().enabled = true;
            tankactive[1].GetComponent<tankdie>().enabled = true;
            tankactive[2].GetComponent<tankdie>().enabled = true;
            tankactive[3].GetComponent<tankdie>().enabled = true;
           
        }
        // Danger7: five tanks, indices 0 to 4.
        if (collision.gameObject.tag == "Player" && gameObject.name == "Danger7")
        {
            redlight.SetActive(true);
            tankactive[0].GetComponent<tankdie>().enabled = true;
            tankactive[1].GetComponent<tankdie>().enabled = true;
            tankactive[2].GetComponent<tankdie>().enabled = true;
            tankactive[3].GetComponent<tankdie>().enabled = true;
            tankactive[4].GetComponent<tankdie>().enabled = true;
        }
        // Danger8: six tanks, indices 0 to 5.
        if (collision.gameObject.tag == "Player" && gameObject.name == "Danger8")
        {
            redlight.SetActive(true);
            tankactive[0].GetComponent<tankdie>().enabled = true;
            tankactive[1].GetComponent<tankdie>().enabled = true;
            tankactive[2].GetComponent<tankdie>().enabled = true;
            tankactive[3].GetComponent<tankdie>().enabled = true;
            tankactive[4].GetComponent<tankdie>().enabled = true;
            tankactive[5].GetComponent<tankdie>().enabled = true;
        }
        
        // Danger9 enables the same six entries as Danger8.
        if (collision.gameObject.tag == "Player" && gameObject.name == "Danger9")
        {
            redlight.SetActive(true);
            tankactive[0].GetComponent<tankdie>().enabled = true;
            tankactive[1].GetComponent<tankdie>().enabled = true;
            tankactive[2].GetComponent<tankdie>().enabled = true;
            tankactive[3].GetComponent<tankdie>().enabled = true;
            tankactive[4].GetComponent<tankdie>().enabled = true;
            tankactive[5].GetComponent<tankdie>().enabled = true;
        }
        // Danger10: seven tanks, indices 0 to 6.
        if (collision.gameObject.tag == "Player" && gameObject.name == "Danger10")
        {
            redlight.SetActive(true);
            tankactive[0].GetComponent<tankdie>().enabled = true;
            tankactive[1].GetComponent<tankdie>().enabled = true;
            tankactive[2].GetComponent<tankdie>().enabled = true;
            tankactive[3].GetComponent<tankdie>().enabled = true;
            tankactive[4].GetComponent<tankdie>().enabled = true;
            tankactive[5].GetComponent<tankdie>().enabled = true;
            tankactive[6].GetComponent<tankdie>().enabled = true;
        }
        // Danger11: eight tanks, indices 0 to 7.
        if (collision.gameObject.tag == "Player" && gameObject.name == "Danger11")
        {
            redlight.SetActive(true);
            tankactive[0].GetComponent<tankdie>().enabled = true;
            tankactive[1].GetComponent<tankdie>().enabled = true;
            tankactive[2].GetComponent<tankdie>().enabled = true;
            tankactive[3].GetComponent<tankdie>().enabled = true;
            tankactive[4].GetComponent<tankdie>().enabled = true;
            tankactive[5].GetComponent<tankdie>().enabled = true;
            tankactive[6].GetComponent<tankdie>().enabled = true;
            tankactive[7].GetComponent<tankdie>().enabled = true;
        }
        // Danger12 enables nine tanks, indices 0 to 8, the most of any zone, so its tankactive
        // array needs at least nine elements.
        if (collision.gameObject.tag == "Player" && gameObject.name == "Danger12")
        {
            redlight.SetActive(true);
            tankactive[0].GetComponent<tankdie>().enabled = true;
            tankactive[1].GetComponent<tankdie>().enabled = true;
            tankactive[2].GetComponent<tankdie>().enabled = true;
            tankactive[3].GetComponent<tankdie>().enabled = true;
            tankactive[4].GetComponent<tankdie>().enabled = true;
            tankactive[5].GetComponent<tankdie>().enabled = true;
            tankactive[6].GetComponent<tankdie>().enabled = true;
            tankactive[7].GetComponent<tankdie>().enabled = true;
            tankactive[8].GetComponent<tankdie>().enabled = true;
        }
    }
}
