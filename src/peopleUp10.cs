/*
 * Controls one rescuable person on the level with the highest goal. It rises with its idle
 * animation inside a "pickup" trigger and sinks inside any other. Touching the Player hides it and
 * adds 50 to kills.score. At 800 the score is saved and the complete scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class peopleUp10 : MonoBehaviour
{
    public GameObject arrow, person;
    public Text scoreText;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.tag == "pickup")
        {
            arrow.SetActive(false);
            // Moves 0.2 units in local space on each physics step of contact, not scaled by time.
            transform.Translate(Vector3.up * 0.2f);
            person.GetComponent<Animation>().Play("idle1");
        }
        else
        {
            // Sinks 2 units per second while in any trigger not tagged "pickup".
            transform.position += Vector3.down * 2f * Time.deltaTime;
        }


    }
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Player")
        {
            gameObject.SetActive(false);
            kills.score += 50;
            SetCountText();

        }
    }
    public void SetCountText()
    {
        scoreText.text = "" + kills.score.ToString();
        // Sixteen rescues at 50 each reach 800. This threshold writes no unlock key and adds no
        // 1000 bonus.
        if (kills.score >= 800)
        {

            PlayerPrefs.SetInt("totalscore", kills.score);
            SceneManager.LoadScene("complete");
        }
    }
}
