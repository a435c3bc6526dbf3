/*
 * Fires one bullet per call to fire_button. It spawns the bullet prefab at this object's position
 * and rotation, pushes it along its forward axis, destroys it after one second and plays the
 * attached AudioSource.
 */
using UnityEngine;

public class Shooting : MonoBehaviour
{
    public GameObject bullet;

    private AudioSource bulletAudio;
    private float bulletSpeed = 2500f;
    // Use this for initialization
    void Start()
    {
        bulletAudio = GetComponent<AudioSource>();
    }
    void Fire()
    {
        var bulletInstance = Instantiate(bullet, transform.position, transform.rotation);

        Rigidbody bulletInstanceRigidbody = bulletInstance.GetComponent<Rigidbody>();
        // AddForce uses ForceMode.Force by default, so the 2500 is applied over a single physics
        // step rather than set as an instant velocity.
        bulletInstanceRigidbody.AddForce(bulletInstanceRigidbody.transform.forward * bulletSpeed);

        Destroy(bulletInstance, 1f);


        bulletAudio.Play();
    }
    public void fire_button()
    {
        Fire();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
