/*
 * Freezes driving input and opens a dialogue when an object tagged "challan" enters this trigger;
 * DialougeBoxFalse later closes it, hides the parking path and starts the passenger's animation.
 */
using UnityEngine;

public class ChallanPositionScript : MonoBehaviour
{
	public GameObject challanobjectivetext;
	public GameObject challandialouge;
	public GameObject passengercharacter;
	public GameObject parkingpath;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag.Equals ("challan")) {
			// Re-entering while the dialogue is open changes nothing.
			if (!challandialouge.activeInHierarchy) {
				PlayerPrefs.SetFloat ("JoyStickValX", 0f);
				PlayerPrefs.SetFloat ("JoyStickValY", 0f);
				FindObjectOfType<ExitCarScript> ().MyJoystick.SetActive (false);
				print ("joystick false");
				challandialouge.SetActive (true);
			}
		}
	}

	public void DialougeBoxFalse ()
	{
		challandialouge.SetActive (false);
		parkingpath.SetActive (false);
		passengercharacter.SetActive (true);
		passengercharacter.GetComponent<Animator> ().enabled = true;
	}
}
