using UnityEngine;

public class BulletScript1 : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Same as BulletScript, but for objects tagged "fire".
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.tag == "fire")
        {
            Destroy(collision.gameObject);
        }
    }


}
