using UnityEngine;

public class HandCwshi : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        // Every frame, points this button's onClick at that of the object named "btn", so a click
        // here runs the same handlers.
        GetComponent<UIButton>().onClick = GameObject.Find("btn").GetComponent<UIButton>().onClick;
	}
}
