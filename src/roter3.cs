using UnityEngine;

public class roter3 : MonoBehaviour {

	public GameObject centerpoint;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Orbits at 2.5 degrees per second, one full turn in 144 seconds.
		transform.RotateAround (centerpoint.transform.position, Vector3.up, 2.5f * Time.deltaTime);
	}
}
