/*
 * Runs the on-foot and ending sequence of a level. ExitCarClicked hands control from the bus to
 * the walking player, aims the vehicle camera at them, makes the four bus rigidbodies kinematic
 * and places the player at the exit point of the selected bus. OkButtonclicked closes the challan
 * dialogue and, one second later, offers a dance. Either answer stops the GameplayScript timer and
 * schedules Gamecomplete, which shows the completion screen. CarKinematicFalse clears the
 * kinematic flags.
 */
using UnityEngine;

public class ExitCarScript : MonoBehaviour
{

	public Transform playerPos1;
	public Transform playerPos2;
	public Transform playerPos3;
	public Transform playerPos4;
	public GameObject player;
	public GameObject joystick;
	public Rigidbody carKinematic1;
	public Rigidbody carKinematic2;
	public Rigidbody carKinematic3;
	public Rigidbody carKinematic4;
	public GameObject playerCom;
	public GameObject exitCarButton;
	public GameObject PlayerAnimator;
	public RuntimeAnimatorController DancerAnimator;
	public GameObject FakePoliceMan;
	public GameObject MyJoystick;
	public AudioSource GPsound;
	public AudioSource Dancesound;
	public GameObject DanceDialog;
	public GameObject speedmeter;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	public void ExitCarClicked ()
	{
		speedmeter.SetActive (false);
		print ("Exit Car button Clicked");
		player.SetActive (true);
		joystick.SetActive (true);
		exitCarButton.SetActive (false);
		FindObjectOfType<EVP.VehicleCameraController> ().target = playerCom.transform;
		FindObjectOfType<EVP.VehicleCameraController> ().smoothFollowSettings.followVelocity = false;
		FindObjectOfType<GameplayScript> ().HideGameButtons ();
		carKinematic1.isKinematic = true;
		carKinematic2.isKinematic = true;
		carKinematic3.isKinematic = true;
		carKinematic4.isKinematic = true;

		// The stored bus index defaults to 1; any value outside 1 to 4 leaves the player where it
		// already was.
		int selectedBus = PlayerPrefs.GetInt ("SelectedBus", 1);
		if (selectedBus == 1) {
			player.transform.position = playerPos1.position;
		} else if (selectedBus == 2) {
			player.transform.position = playerPos2.position;
		} else if (selectedBus == 3) {
			player.transform.position = playerPos3.position;
		} else if (selectedBus == 4) {
			player.transform.position = playerPos4.position;
		}
	}
	
	public void CarKinematicFalse ()
	{
		carKinematic1.isKinematic = false;
		carKinematic2.isKinematic = false;
		carKinematic3.isKinematic = false;
		carKinematic4.isKinematic = false;
	}

	public void OkButtonclicked ()
	{
		FindObjectOfType<ChallanPositionScript> ().DialougeBoxFalse ();
		GPsound.enabled = false;
		// The dance prompt appears one second after the dialogue closes. Invoke looks the method
		// up by name, so renaming ShowDancingDialog stops the prompt without any compile error.
		Invoke ("ShowDancingDialog", 1f);
	}

	void ShowDancingDialog ()
	{
		DanceDialog.SetActive (true);
	}

	public void DanceDialogYesButtonClicked ()
	{
		InvokeGameCompleteAfterDance ();
		DanceDialog.SetActive (false);
		Invoke ("StartDance", 1f);
	}

	public void DanceDialogNoButtonClicked ()
	{
		InvokeGameCompleteWithoutDance ();
		DanceDialog.SetActive (false);
	}

	void StartDance ()
	{
		Dancesound.enabled = true;
		// Harry is detached first, so deactivating PlayerAnimator below does not hide it as well.
		PlayerAnimator.transform.FindChild ("Harry").parent = null;
		FakePoliceMan.SetActive (true);
		FakePoliceMan.transform.position = PlayerAnimator.transform.position;
		PlayerAnimator.SetActive (false);
	}

	public void InvokeGameCompleteAfterDance ()
	{
		FindObjectOfType<GameplayScript> ().stopTimer = true;
		// Completion comes 18 seconds after a Yes, against 2 after a No; the timer stops at once
		// either way.
		Invoke ("Gamecomplete", 18f);
	}

	public void InvokeGameCompleteWithoutDance ()
	{
		FindObjectOfType<GameplayScript> ().stopTimer = true;
		Invoke ("Gamecomplete", 2f);
	}

	public void Gamecomplete ()
	{
		FindObjectOfType<GameplayScript> ().ShowGameComplete ();
	}
}
