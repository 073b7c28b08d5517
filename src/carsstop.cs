/*
 * Pauses a spline car tagged "trafficstop" while it is inside this trigger and resumes it when the
 * car leaves.
 */
using UnityEngine;

public class carsstop : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("trafficstop"))
		{
			print ("cars stop");
			other.GetComponent<SWS.splineMove>().Pause ();
            print("traffic stop");
			// Wheel spin is toggled on every TrafficStop in the scene, not only on the car that
			// entered.
			foreach (TrafficStop obj in FindObjectsOfType<TrafficStop>()){
				obj.WheelRotationFalse();
			}
		}
	}
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.CompareTag("trafficstop"))
		{
			other.GetComponent<SWS.splineMove>().Resume ();
			foreach (TrafficStop obj in FindObjectsOfType<TrafficStop>()){
				obj.WheelRotationTrue();
			}
		}
	}
}
