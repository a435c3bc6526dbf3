/*
 * Tracks the player's health. Each collision with an object tagged bullet takes 10 from
 * Playerhealth. Once that is at zero or below, Update loads the GameOver scene after half a
 * second. A separate counter, currenthealth, drops by one per hit and is remapped into an X range
 * by showhealth.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemyHealth : MonoBehaviour
{

    private int health;
    private float maxHitpoint = 100;
    public int Playerhealth = 100;
    bool GameOver = false;
    private float cachedY;
    private float minXValue;
    private float maxXValue;
    private int currenthealth;
    private int maxHealth;
    bool onCD;
    private int Currenthealth
    {
        set { currenthealth = value; showhealth(); }
        get { return currenthealth; }
    }
    // Use this for initialization
    void Start()
    {

        showhealth();

        currenthealth = maxHealth;
        onCD = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The GameOver flag makes this fire only once. Without it, a new Invoke would be queued
        // every frame while health stays at or below zero.
        if (!GameOver && Playerhealth <= 0)
        {
            GameOver = true;
            Invoke("Gameover", 0.5f);
        }
        if (!GameOver && Playerhealth <= 30)
        {

        }
    }

    void OnCollisionEnter(Collision collision)
    {

        if(collision.gameObject.tag == "bullet")
        {
            if (!onCD && currenthealth > 0)
            {
                currenthealth--;
            }
            // Hits cost 10 each, so from the default 100 the tenth bullet reaches 0 and the next
            // Update schedules the scene change.
            this.Playerhealth -= 10;
            showhealth();
            Debug.Log("health");
        }
    }
    void Gameover()
    {

        SceneManager.LoadScene("GameOver");

    }

    private void showhealth()
    {

        float v = MapValues(currenthealth, 0f, maxHealth, minXValue, maxXValue);

        float f = Playerhealth / maxHitpoint;

    }
    private float MapValues(float x, float inMin, float inMax, float outMin, float outMax)
    {
        // Linear remap. With x = 5, input 0 to 10 and output 0 to 200, (5 - 0) * 200 / 10 + 0
        // gives 100. When inMin equals inMax, the float division gives infinity or NaN rather than
        // throwing.
        return (x - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
    }
}
