using UnityEngine;

public class Ingamelevel : MonoBehaviour {

    public GameObject[] levels;
	// Use this for initialization
	void Start () {
       
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].SetActive(false);
        }
        // Hides every level and shows the saved "Levelnumber". The index must be inside levels and
        // is 0 when unset.
        levels[PlayerPrefs.GetInt("Levelnumber")].SetActive(true);
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
