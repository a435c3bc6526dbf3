using UnityEngine;

public class kills : MonoBehaviour
{
    /// <summary>
    /// Static, so the score carries across scene loads within one run.
    /// </summary>
    public static int score;
    public int totalsum;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
