using UnityEngine;

public class danger_off : MonoBehaviour
{
    public GameObject redlight;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Only the "Player" tag switches the red light off. Nothing here turns it back on.
    /// </summary>
    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            redlight.SetActive(false);
        }
    }
}
