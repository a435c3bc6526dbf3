/*
 * Tracks the player's health against bullets. Each collision with a "bullet"-tagged object spawns
 * an explosion, destroys the bullet, takes 8 from Playerhealth and redraws the health text and
 * bar. Update watches for health at or below zero and, just once, loads the GameOver scene half a
 * second later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PlayerHealth : MonoBehaviour
{
    public Image currentHealthbar;
    private float maxHitpoint = 100f;
    public int Playerhealth = 100;
    private int health;
    /// <summary>
    /// Set the first time health drops to zero or below, so Update schedules the scene load only
    /// once even though health stays low on later frames.
    /// </summary>
    private bool GameOver;
    public Text Showhealth;
    private float cachedY;
    private float minXValue;
    private float maxXValue;
    private int currenthealth;
    private int maxHealth;
    private bool onCD;
    public GameObject explosion;

    private int Currenthealth { get { return currenthealth; } set { currenthealth = value; showhealth(); } }
    void Start()
    {

        showhealth();
        currenthealth = maxHealth;
        onCD = false;
    }
    void Update()
    {
        if (!GameOver && Playerhealth <= 0)
        {
            GameOver = true;
            Invoke("Gameover", 0.5f);

        }
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "bullet")
        {
            Fire();
            Destroy(collision.gameObject);

            if (!onCD && currenthealth > 0)
            {
                currenthealth--;

            }
            // Starting from 100, twelve hits leave 4 and the thirteenth gives -4, which triggers
            // game over.
            Playerhealth -= 8;
            showhealth();
            Debug.Log("health");
        }
    }
    void Gameover()
    {
        SceneManager.LoadScene("GameOver");
    }
    void showhealth()
    {
        Showhealth.text = "Health:" + Playerhealth.ToString();

        //Mapping the healthbar size to the value of the player's health
        float MappedHealthbar = MapValues(currenthealth, 0, maxHealth, minXValue, maxXValue);

        //Updating the healthbar size
        // Bar width is health over 100. For example, 52 health gives an x scale of 0.52.
        currentHealthbar.rectTransform.localScale = new Vector3(Playerhealth / maxHitpoint, 1, 1);

    }
    /// <summary>
    /// Linear remap of x from [inMin, inMax] to [outMin, outMax]. For example, x = 25 in 0..100
    /// mapped to 0..2 gives 0.5.
    /// </summary>
    float MapValues(float x, float inMin, float inMax, float outMin, float outMax)
    {
        return (x - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
    }
    void Fire()
    {
        var explosionInstance = Instantiate(explosion, transform.position, transform.rotation);
        // The explosion object is removed after 4 seconds.
        Destroy(explosionInstance, 4f);
    }
}
