/*
 * Handles the parking spot at the end of a route. While the player stays inside the trigger, a
 * fill image grows by Time.deltaTime each frame, so about one second of holding completes it. Each
 * bus is then snapped to this spot's x, z and rotation and made kinematic, and the view switches
 * to the parking camera. After 1.5 seconds a passenger starts walking along a spline, and a
 * passenger-tagged object entering the trigger raises PassengerCount, which makes Update show the
 * completion screen.
 */
using UnityEngine;
using UnityEngine.UI;
using SWS;

public class FinalPositionScript : MonoBehaviour
{
	bool isInParkingPosition;
	bool isReadyTostartParking;
	public Image parkingImage;
	public GameObject MainCamera;

	public GameObject ParkingCamera;
	public GameObject[] Buses;
	public static int PassengerCount;
	bool isPassengerIsInTheBus;

	public GameObject Characters;
	// Use this for initialization
	void Start ()
	{
		GameObject obj = GameObject.Find ("Cars");
		// Expects at least four children under the scene object named Cars, and at least four
		// slots in Buses.
		for (int i = 0; i < 4; i++) {
			Buses [i] = obj.transform.GetChild (i).gameObject;
		}
		PassengerCount = 0;
		isPassengerIsInTheBus = false;
		isInParkingPosition = false;
		isReadyTostartParking = false;
	}

	// Update is called once per frame
	void Update ()
	{
		if (isInParkingPosition == true && parkingImage.fillAmount < 1f && isReadyTostartParking == false) {
			parkingImage.fillAmount += Time.deltaTime;
		} else if (isInParkingPosition == true && isReadyTostartParking == false) {
			ActivateParking ();
		}

		// isPassengerIsInTheBus makes this run once; PassengerCount is static and is reset in
		// Start.
		if (PassengerCount == 1 && isPassengerIsInTheBus == false) {
			DriveBusAgain ();

		}
	}

	void DriveBusAgain ()
	{
		isPassengerIsInTheBus = true;
		FindObjectOfType<GameplayScript> ().ShowGameComplete ();
	}

	void ActivateParking ()
	{
		parkingImage.fillAmount = 0f;
		isReadyTostartParking = true;
		foreach (GameObject bus in Buses) {
			bus.transform.position = new Vector3 (this.transform.position.x,
				    			bus.transform.position.y, this.transform.position.z);
			bus.transform.rotation = this.transform.rotation;
			bus.GetComponent<Rigidbody> ().isKinematic = true;
		}
		MainCamera.SetActive (false);
		ParkingCamera.SetActive (true);
		this.transform.FindChild ("arrow").gameObject.SetActive(false);
		this.transform.GetChild (0).gameObject.SetActive(false);
		Invoke ("DoorOpenButtonClicked", 1.5f);
	}

	public void DoorOpenButtonClicked ()
	{
		Characters.SetActive (true);
		Transform charactersChild = this.transform.FindChild ("Characters");
		charactersChild.GetChild (0).GetComponent<splineMove> ().enabled = true;
		charactersChild.GetChild (0).GetComponent<Animator> ().SetBool ("walk", true);
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.tag.Equals ("Player")) {
			isInParkingPosition = true;
			parkingImage.gameObject.SetActive (true);
		} else if (other.tag.Equals ("Passenger")) {
			// The walking passenger reaching the bus boards it.
			PassengerCount++;
		}
	}

	void OnTriggerExit (Collider other)
	{
		if (other.tag.Equals ("Player")) {
			isInParkingPosition = false;
			// Leaving the spot resets the progress, so the hold must start again from zero.
			parkingImage.fillAmount = 0f;
			parkingImage.gameObject.SetActive (false);
		}
	}
}
