using UnityEngine;

public class IngameUFO : MonoBehaviour {

    public GameObject[] levels;
	// Use this for initialization
	void Start () {
       
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].SetActive(false);
        }
        // Hides every craft and shows the one saved by Garage.Car_start. The index must be inside
        // levels and is 0 when unset.
        levels[PlayerPrefs.GetInt("UFONumber")].SetActive(true);
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
