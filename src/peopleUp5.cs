/*
 * Lifts the person while inside a pickup trigger; touching the Player removes it, adds 50 to the
 * shared kills.score and checks the level goal.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class peopleUp5 : MonoBehaviour {

	public GameObject arrow;
	public GameObject person;
	public Text scoreText;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay(Collider collision){
		if (collision.gameObject.tag == "pickup") {
			arrow.SetActive(false); 
			transform.Translate (Vector3.up * 0.2f); 
			person.gameObject.GetComponent<Animation> ().Play ("idle1");
		} else {
			// Runs only while overlapping a trigger not tagged pickup, sinking 2 units per second
			// in world space.
			transform.position += Vector3.down * 2f * Time.deltaTime;
		}
	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Player") {
			this.gameObject.SetActive (false);
			kills.score += 50;
			SetCountText ();
		}
	}

	public void SetCountText (){
		scoreText.text = " " + kills.score.ToString ();
		if (kills.score >= 600)
		{
			PlayerPrefs.SetInt ("lev6", 6);
			PlayerPrefs.SetInt("totalscore", kills.score);
			SceneManager.LoadScene ("complete");
			// Added after totalscore is saved, so the stored total lacks these 1000 points.
			kills.score+= 1000;
		}
	}
}
