using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the Unity editor's part for one level: creates in code the objects and links that the
/// level's scripts look up, as its scene would hold them. Their Start runs on the first frame.
/// </summary>
public class Level
{
	/// <summary>
	/// The tests reach the scene objects through these fields, so renaming or dropping one breaks
	/// them.
	/// </summary>
	public GameplayScript gameplay;
	public LevelManagerScript levelManager;
	public GoogleMobileAdsDemoScript ads;
	public AudioSource gpSound, completeSound, failSound;
	public GameObject bus;
	public FinalPositionScript spot;
	public GameObject arrow, characters, passenger;
	public GameObject[] cars = new GameObject[4];

	/// <summary>
	/// levelTime is the countdown in seconds; for example, 65.7 shows as "1 : 05" once the game
	/// starts.
	/// </summary>
	public Level (float levelTime)
	{
		gameplay = Add<GameplayScript> ("Gameplay");
		gameplay.LevelTime = levelTime;
		// Order matters: the tests expect Steer and Pedals at 0 and 1 for the default controls,
		// and Tilt at 2 when Controls is 1.
		gameplay.GameButtons = new[] { new GameObject ("Steer"), new GameObject ("Pedals"), new GameObject ("Tilt") };
		gameplay.TimeText = Add<Text> ("TimeText");
		gameplay.RewardText = Add<Text> ("RewardText");
		// Dialogs and texts start inactive, and the tests detect their appearance through
		// activeSelf.
		gameplay.GameCompleteDialog = Hidden ("GameCompleteDialog");
		gameplay.GameFailDialog = Hidden ("GameFailDialog");
		gameplay.completeText = Hidden ("completeText");
		gameplay.failedText = Hidden ("failedText");
		gameplay.pausedialouge = Hidden ("PauseDialog");
		// PauseMenuScript sits on the dialog itself, so pausing sets PauseMenuScript.isGamePaused.
		gameplay.pausedialouge.AddComponent<PauseMenuScript> ();
		gameplay.nitrobutton = new GameObject ("NitroButton");
		gameplay.resetbutton = new GameObject ("ResetButton");
		gameplay.nitrobuttonsound = Add<AudioSource> ("NitroSound");
		gpSound = Add<AudioSource> ("GPSound");
		// Started at once so that the fail and complete tests can check it has stopped.
		gpSound.Play ();
		completeSound = Add<AudioSource> ("LevelCompleteSound");
		failSound = Add<AudioSource> ("LevelFailsound");
		ads = Add<GoogleMobileAdsDemoScript> ("Ads");
		levelManager = Add<LevelManagerScript> ("LevelManager");
		levelManager.LevelText = Add<Text> ("LevelText");

		GameObject carsParent = new GameObject ("Cars");
		for (int i = 0; i < 4; i++) {
			// Cars are spaced 10 apart on x, with y equal to their index. Parking keeps y and
			// takes x and z from the spot, so Bus3 goes from (20, 2, 0) to (50, 2, 80).
			cars [i] = Add<Rigidbody> ("Bus" + (i + 1), carsParent).gameObject;
			cars [i].transform.position = new Vector3 (10 * i, i, 0);
		}
		// The first car is the player's bus, and only its collider is sent to the spot's trigger.
		bus = cars [0];
		bus.tag = "Player";
		bus.AddComponent<BoxCollider> ();
		bus.AddComponent<VehicleNitro> ().nitroForce = 20f;

		spot = Add<FinalPositionScript> ("ParkingSpot");
		spot.transform.position = new Vector3 (50, 0, 80);
		spot.transform.rotation = Quaternion.Euler (0, 90, 0);
		spot.Buses = new GameObject[4];
		spot.parkingImage = Add<Image> ("ParkingImage");
		// The image starts empty and hidden; it fills over about 1 s while the bus stays in the
		// spot.
		spot.parkingImage.fillAmount = 0f;
		spot.parkingImage.gameObject.SetActive (false);
		spot.MainCamera = Add<Camera> ("Main Camera").gameObject;
		// The tag lets Camera.main find this camera.
		spot.MainCamera.tag = "MainCamera";
		spot.ParkingCamera = Hidden ("ParkingCamera");
		arrow = new GameObject ("arrow");
		// The arrow and characters are children of the spot; both are expected to be hidden once
		// the bus has parked.
		arrow.transform.parent = spot.transform;
		characters = Hidden ("Characters");
		characters.transform.parent = spot.transform;
		spot.Characters = characters;
		passenger = Add<SWS.splineMove> ("Passenger", characters).gameObject;
		// The passenger stays still until parking enables its spline movement.
		passenger.GetComponent<SWS.splineMove> ().enabled = false;
		passenger.AddComponent<Animator> ();
		passenger.AddComponent<BoxCollider> ();
		passenger.tag = "Passenger";
	}

	/// <summary>
	/// Builds a new object holding one component, optionally under a parent.
	/// </summary>
	public static T Add<T> (string name, GameObject parent = null) where T : Component, new()
	{
		GameObject obj = new GameObject (name);
		if (parent != null) {
			obj.transform.parent = parent.transform;
		}
		return obj.AddComponent<T> ();
	}

	/// <summary>
	/// Returns an object that is already inactive.
	/// </summary>
	public static GameObject Hidden (string name)
	{
		GameObject obj = new GameObject (name);
		obj.SetActive (false);
		return obj;
	}
}
