using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class timescript : MonoBehaviour {
	public GameObject timeup;									
	public Text text;

	public float timeLeft = 300;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		timeLeft -= Time.deltaTime;
		text.text = "" + Mathf.Round (timeLeft);
		// The warning shows once under 5 seconds remain; the label rounds, so it can read 5 by
		// then.
		if (timeLeft < 5f) {
			timeup.SetActive (true);
		}
		if (timeLeft < 0) {
			// Runs every frame once time goes negative, until the scene changes.
			Application.LoadLevel ("GameOver");
		}
	}
}
