/*
 * Fires on its own. Start has Fire called after 2 seconds and then every 3 seconds, so shots come
 * at 2, 5, 8 seconds and so on. Each shot spawns a bullet, pushes it forward and plays the
 * AudioSource.
 */
using UnityEngine;

public class Shooting1 : MonoBehaviour
{
    public GameObject bullet;

    private AudioSource bulletAudio;
    private float bulletSpeed = 4000f;
    // Use this for initialization
    void Start()
    {
        bulletAudio = GetComponent<AudioSource>();
        InvokeRepeating("Fire", 2, 3);
    }
    public void Fire()
    {
        var bulletInstance = Instantiate(bullet, transform.position, transform.rotation);

        Rigidbody bulletInstanceRigidbody = bulletInstance.GetComponent<Rigidbody>();
        bulletInstanceRigidbody.AddForce(bulletInstanceRigidbody.transform.forward * bulletSpeed);

        // Bullets here last 10 seconds and get a push of 4000, against 1 second and 2500 in
        // Shooting.
        Destroy(bulletInstance, 10f);


        bulletAudio.Play();

    }

    // Update is called once per frame
    void Update()
    {

    }
}
