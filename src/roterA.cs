using UnityEngine;

public class roterA : MonoBehaviour {

	public GameObject centerpoint;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Orbits at 20 degrees per second, one full turn in 18 seconds.
		transform.RotateAround (centerpoint.transform.position, Vector3.up, 20 * Time.deltaTime);
	}
}
