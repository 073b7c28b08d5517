using UnityEngine;

public class testanimator : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Plays the Animator at 15% of normal speed.
		GetComponent<Animator> ().speed = .15f;
	}
	
}
