/*
 * Spins the four assigned wheels about their local X axis at 1000 degrees per second, for as long
 * as TrafficStop leaves this component enabled.
 */
using UnityEngine;

public class wheelrotation : MonoBehaviour {
	public GameObject wheelFR; 
	public GameObject wheelFL;
	public GameObject wheelRR;
	public GameObject wheelRL;           
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scaling by deltaTime keeps the rate frame-independent: at 60 fps each step is about 16.7
		// degrees.
		wheelFR.transform.Rotate(new Vector3 (Time.deltaTime*1000f,0,0));
		wheelFL.transform.Rotate(new Vector3 (Time.deltaTime*1000f,0,0));
		wheelRR.transform.Rotate(new Vector3 (Time.deltaTime*1000f,0,0));
		wheelRL.transform.Rotate(new Vector3 (Time.deltaTime*1000f,0,0));
	}
}
