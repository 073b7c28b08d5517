/*
 * Pauses this spline-following traffic car while an object tagged "sitcar" is inside its trigger,
 * shows a stop button, and resumes the car when that object leaves. Entering stores the car in the
 * static TrafficCar. StopCarClicked then opens that car's parking path and pauses it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class TrafficStop : MonoBehaviour {

	public GameObject  stopcarButton;
	public Image stopcarbuttonimage;
	public GameObject parkingpath;
	/// <summary>
	/// Shared by all instances and overwritten on each entry, so it holds the car entered most
	/// recently; it is null until some car has been entered.
	/// </summary>
	public static GameObject TrafficCar;
	public GameObject car;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag.Equals("sitcar"))
		{
			gameObject.GetComponent<SWS.splineMove>().Pause();
			stopcarButton.SetActive(true);
			TrafficCar = gameObject; 
			print("traffice is stop by car");
			 // The wheel toggles act on car, so entry points it at this object; carsstop also
			 // calls them on every instance.
			 car = this.gameObject;
			WheelRotationFalse();
		}

	}
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag.Equals("sitcar"))
		{ 
			gameObject.GetComponent<SWS.splineMove>().Resume();
			stopcarButton.SetActive(false);
			WheelRotationTrue();
			// If StopCarClicked opened the parking path, leaving closes it, resumes the shared
			// TrafficCar and restores the button image.
			if(parkingpath.activeInHierarchy){
				parkingpath.SetActive(false);
				TrafficCar.GetComponent<SWS.splineMove>().Resume();
				stopcarbuttonimage.enabled = true;
	         
			}
		}
	}
	public void StopCarClicked(){

		// Expects TrafficCar to have a child named "parking pathParent" with at least one child;
		// otherwise this lookup throws.
		TrafficCar.transform.FindChild("parking pathParent").GetChild(0).gameObject.SetActive(true);
		TrafficCar.GetComponent<SWS.splineMove>().Pause();
		stopcarButton.SetActive(false);
		stopcarbuttonimage.enabled = false;
		ExitCarScript.FindObjectOfType<ExitCarScript>().ExitCarClicked();
		print("Working");
	}
	public void WheelRotationFalse(){
		car.GetComponent<wheelrotation>().enabled = false;
	}
	public void WheelRotationTrue(){
		car.GetComponent<wheelrotation>().enabled = true;
	}
}
