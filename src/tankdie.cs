using UnityEngine;
using UnityEngine.UI;

public class tankdie : MonoBehaviour {
	public int Enemy;
	float maxHitpoint = 100f;
	public Text scoreText; 
	int health;
	public GameObject CompleteTank;
	public GameObject Fires;
	public GameObject bullet;
	AudioSource bulletAudio;						
	float bulletSpeed =4000f;                        
	// Use this for initialization
	void Start () {
		bulletAudio = GetComponent<AudioSource> ();
		Enemy = 100;
		// Resets the shared score whenever any tank starts, so every tank in a scene clears it.
		kills.score = 0;
		// First shot after 1 second, then one every 6 seconds until the tank is destroyed.
		InvokeRepeating ("Fire", 1, 6);        

	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "fire"){
			Destroy(collision.gameObject);
			// One hit takes 100, so a single hit destroys the tank.
			Enemy -= 100;
			// Equality means only the hit that lands exactly on zero scores; later hits go below
			// zero and score nothing more.
			if (Enemy == 0) {
				CancelInvoke ("Fire");
				Fires.SetActive (true);
				kills.score += 50;
				SetCountText ();
				Debug.Log ("Hit");
			}
		}
	}
	public void SetCountText (){
		scoreText.text = " " + kills.score.ToString ();
	}
	void UpdateHealthbar(){
		float h = Enemy / maxHitpoint;
	}
	public void Fire () {
		GameObject bulletInstance = Instantiate (bullet, transform.position, transform.rotation);		//Spawns in the bullet
		Rigidbody bulletInstanceRigidbody = bulletInstance.GetComponent<Rigidbody>();
		bulletInstanceRigidbody.AddForce(bulletInstanceRigidbody.transform.forward*bulletSpeed);					//and fires it out of the turret
		// Bullets are removed 5 seconds after spawning, whether or not they hit anything.
		Destroy(bulletInstance, 5f);
		bulletAudio.Play();                                                                // plays the sound of bullet fire when called by InvokeRepeating 
	}
}
