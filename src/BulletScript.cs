using UnityEngine;

public class BulletScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Removes any object tagged "bullet" that hits this object.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if(collision.transform.tag=="bullet")
        {
            Destroy(collision.gameObject);
        }
    }


}
