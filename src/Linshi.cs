using UnityEngine;

public class Linshi : MonoBehaviour {
   
	// Use this for initialization
	void Awake ()
    {
        // All prefabs are loaded in Awake so they are ready before any Start method runs.
        GameManager.GetInstance().loadAllPrefabs();
    }

	// Update is called once per frame
	void Update ()
    {

        
	}
}
