/*
 * Exercises the traffic, stop-zone, exit-car and fine-checkpoint scripts. TrafficCar and ExitCar
 * assemble the objects those scripts reach through public fields, mostly hidden so the tests can
 * see them switched on or off; ExitCar also takes the rigidbodies of the first four cars of the
 * Level it is given. Checkpoint adds the fine and dance objects to an ExitCarScript and calls
 * Time.Advance (0f), so it must follow ExitCar. Triggers arrive through SendMessage, and each
 * delay is checked just before and just after it ends.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TrafficTests : SceneTest
{
	/// <summary>
	/// Keeps the TrafficStop, splineMove, wheelrotation and box collider on one object, so
	/// GetComponent on the car finds them all; car points back at that object.
	/// </summary>
	static TrafficStop TrafficCar (string name)
	{
		TrafficStop traffic = Level.Add<TrafficStop> (name);
		traffic.car = traffic.gameObject;
		traffic.gameObject.AddComponent<BoxCollider> ();
		traffic.gameObject.AddComponent<SWS.splineMove> ();
		wheelrotation wheels = traffic.gameObject.AddComponent<wheelrotation> ();
		wheels.wheelFR = new GameObject ("FR");
		wheels.wheelFL = new GameObject ("FL");
		wheels.wheelRR = new GameObject ("RR");
		wheels.wheelRL = new GameObject ("RL");
		// The button and path start hidden and the image enabled, the state expected after the
		// sitcar leaves.
		traffic.stopcarButton = Level.Hidden ("StopCarButton");
		traffic.stopcarbuttonimage = Level.Add<Image> ("StopCarImage");
		traffic.parkingpath = Level.Hidden ("ParkingPath");
		return traffic;
	}

	static ExitCarScript ExitCar (Level level)
	{
		ExitCarScript exit = Level.Add<ExitCarScript> ("ExitCar");
		exit.playerPos1 = new GameObject ("Pos1").transform;
		exit.playerPos2 = new GameObject ("Pos2").transform;
		exit.playerPos3 = new GameObject ("Pos3").transform;
		// Pos3 at (3,0,3) and the player at (7,0,7) differ, so tests can tell a move to Pos3
		// (SelectedBus 3) from staying put (SelectedBus 5).
		exit.playerPos3.position = new Vector3 (3, 0, 3);
		exit.playerPos4 = new GameObject ("Pos4").transform;
		exit.player = Level.Hidden ("Player");
		exit.player.transform.position = new Vector3 (7, 0, 7);
		// joystick and MyJoystick hold the same object, so a change through either field shows in
		// both.
		exit.joystick = exit.MyJoystick = Level.Hidden ("Joystick");
		// level.cars must hold at least four cars with rigidbodies.
		exit.carKinematic1 = level.cars [0].GetComponent<Rigidbody> ();
		exit.carKinematic2 = level.cars [1].GetComponent<Rigidbody> ();
		exit.carKinematic3 = level.cars [2].GetComponent<Rigidbody> ();
		exit.carKinematic4 = level.cars [3].GetComponent<Rigidbody> ();
		exit.playerCom = new GameObject ("PlayerCom");
		exit.exitCarButton = new GameObject ("ExitCarButton");
		exit.speedmeter = new GameObject ("Speedometer");
		// The pull-over test finds this camera with FindObjectOfType, so it must be the only
		// VehicleCameraController in the scene.
		Level.Add<EVP.VehicleCameraController> ("CarCamera");
		return exit;
	}

	[Fact]
	public void TrafficCarWaitsForTheSitcarAndWheelsSpin ()
	{
		TrafficStop traffic = TrafficCar ("TrafficCar");
		Collider sitcar = Tagged ("sitcar");
		Time.Advance (0.1f);
		// After 0.1 s the wheel is expected near 100 degrees on x, about 1000 degrees per second;
		// precision 1 compares to one decimal place.
		Assert.Equal (100f, traffic.GetComponent<wheelrotation> ().wheelFR.transform.localEulerAngles.x, 1);

		// A sitcar entry is expected to pause the spline, stop the wheels and show the stop
		// button.
		traffic.gameObject.SendMessage ("OnTriggerEnter", sitcar);
		Assert.True (traffic.GetComponent<SWS.splineMove> ().paused);
		Assert.False (traffic.GetComponent<wheelrotation> ().enabled);
		Assert.True (traffic.stopcarButton.activeSelf);
		// The path and image are set the other way by hand so the exit can be seen restoring them.
		traffic.parkingpath.SetActive (true);
		traffic.stopcarbuttonimage.enabled = false;

		traffic.gameObject.SendMessage ("OnTriggerExit", sitcar);
		Assert.False (traffic.GetComponent<SWS.splineMove> ().paused);
		Assert.True (traffic.GetComponent<wheelrotation> ().enabled);
		Assert.False (traffic.stopcarButton.activeSelf);
		Assert.False (traffic.parkingpath.activeSelf);
		Assert.True (traffic.stopcarbuttonimage.enabled);
	}

	[Fact]
	public void StopZoneHoldsTrafficAndCollidersSwitchOnAfterASecond ()
	{
		TrafficStop first = TrafficCar ("First");
		TrafficStop second = TrafficCar ("Second");
		// Only the first car is tagged trafficstop, yet its entry is expected to stop the second
		// car's wheels too and its exit to restart them.
		first.gameObject.tag = "trafficstop";
		carsstop zone = Level.Add<carsstop> ("StopZone");
		EnableTrafficColliders colliders = Level.Add<EnableTrafficColliders> ("TrafficColliders");
		colliders.trafficCars = new[] { (BoxCollider)first.GetComponent<Collider> () };
		colliders.trafficCars [0].enabled = false;

		zone.gameObject.SendMessage ("OnTriggerEnter", first.GetComponent<Collider> ());
		Assert.True (first.GetComponent<SWS.splineMove> ().paused);
		Assert.False (second.GetComponent<wheelrotation> ().enabled);
		zone.gameObject.SendMessage ("OnTriggerExit", first.GetComponent<Collider> ());
		Assert.False (first.GetComponent<SWS.splineMove> ().paused);
		Assert.True (second.GetComponent<wheelrotation> ().enabled);

		// The collider is still off at 0.9 s and on by 1.1 s, bracketing a one-second delay.
		Time.Advance (0.9f);
		Assert.False (colliders.trafficCars [0].enabled);
		Time.Advance (0.2f);
		Assert.True (colliders.trafficCars [0].enabled);
	}

	[Fact]
	public void PullingOverPutsThePlayerOnFootBesideTheSelectedBus ()
	{
		// SelectedBus 3 is expected to move the player to Pos3, placed at (3,0,3) by ExitCar.
		PlayerPrefs.SetInt ("SelectedBus", 3);
		Level level = new Level (90f);
		ExitCarScript exit = ExitCar (level);
		TrafficStop traffic = TrafficCar ("TrafficCar");
		// StopCarClicked is expected to activate the first child of the car's child named parking
		// pathParent.
		GameObject pathParent = new GameObject ("parking pathParent");
		pathParent.transform.parent = traffic.transform;
		Level.Hidden ("Path").transform.parent = pathParent.transform;
		Time.Advance (0f);
		level.gameplay.ShowGameButtons ();
		traffic.gameObject.SendMessage ("OnTriggerEnter", Tagged ("sitcar"));

		// One click is expected to park the car, switch to the on-foot player, joystick and
		// camera, hide the game buttons and make all four cars kinematic.
		traffic.StopCarClicked ();
		Assert.True (pathParent.transform.GetChild (0).gameObject.activeSelf);
		Assert.True (traffic.GetComponent<SWS.splineMove> ().paused);
		Assert.False (traffic.stopcarButton.activeSelf);
		Assert.False (traffic.stopcarbuttonimage.enabled);
		Assert.False (exit.speedmeter.activeSelf);
		Assert.True (exit.player.activeSelf);
		Assert.True (exit.joystick.activeSelf);
		Assert.False (exit.exitCarButton.activeSelf);
		EVP.VehicleCameraController camera = Object.FindObjectOfType<EVP.VehicleCameraController> ();
		Assert.Same (exit.playerCom.transform, camera.target);
		Assert.False (camera.smoothFollowSettings.followVelocity);
		Assert.False (level.gameplay.GameButtons [0].activeSelf);
		Assert.All (level.cars, car => Assert.True (car.GetComponent<Rigidbody> ().isKinematic));
		Assert.Equal (new Vector3 (3, 0, 3), exit.player.transform.position);

		exit.CarKinematicFalse ();
		Assert.All (level.cars, car => Assert.False (car.GetComponent<Rigidbody> ().isKinematic));
	}

	[Fact]
	public void SelectedBusOutsideOneToFourLeavesThePlayerWhereItStands ()
	{
		// 5 lies outside 1 to 4, so the player is expected to stay at (7,0,7).
		PlayerPrefs.SetInt ("SelectedBus", 5);
		ExitCarScript exit = ExitCar (new Level (90f));
		exit.ExitCarClicked ();
		Assert.Equal (new Vector3 (7, 0, 7), exit.player.transform.position);
	}

	/// <summary>
	/// GPsound starts enabled and Dancesound disabled so the tests can see them swap;
	/// PlayerAnimator sits at (4,0,4), where FakePoliceMan is expected to appear.
	/// </summary>
	static ChallanPositionScript Checkpoint (ExitCarScript exit)
	{
		exit.GPsound = Level.Add<AudioSource> ("GameplaySound");
		exit.Dancesound = Level.Add<AudioSource> ("DanceSound");
		exit.Dancesound.enabled = false;
		exit.DanceDialog = Level.Hidden ("DanceDialog");
		exit.PlayerAnimator = new GameObject ("Dancer");
		exit.PlayerAnimator.transform.position = new Vector3 (4, 0, 4);
		new GameObject ("Harry").transform.parent = exit.PlayerAnimator.transform;
		exit.FakePoliceMan = Level.Hidden ("FakePoliceMan");
		ChallanPositionScript challan = Level.Add<ChallanPositionScript> ("Checkpoint");
		challan.challandialouge = Level.Hidden ("FineDialog");
		challan.passengercharacter = Level.Hidden ("Passenger");
		// The passenger's Animator starts disabled so enabling it after OK can be checked.
		challan.passengercharacter.AddComponent<Animator> ().enabled = false;
		challan.parkingpath = new GameObject ("ParkingPath");
		Time.Advance (0f);
		return challan;
	}

	[Fact]
	public void FineCheckpointLeadsToTheDanceAndCompletesTheLevel ()
	{
		Level level = new Level (10f);
		ExitCarScript exit = ExitCar (level);
		ChallanPositionScript challan = Checkpoint (exit);
		exit.MyJoystick.SetActive (true);
		// Reading back with default 1 makes a deleted key fail the check, so the trigger must
		// write 0 to both.
		PlayerPrefs.SetFloat ("JoyStickValX", 0.5f);
		PlayerPrefs.SetFloat ("JoyStickValY", 0.5f);
		challan.gameObject.SendMessage ("OnTriggerEnter", Tagged ("challan"));
		Assert.Equal (0f, PlayerPrefs.GetFloat ("JoyStickValX", 1f));
		Assert.Equal (0f, PlayerPrefs.GetFloat ("JoyStickValY", 1f));
		Assert.False (exit.MyJoystick.activeSelf);
		Assert.True (challan.challandialouge.activeSelf);

		exit.OkButtonclicked ();
		Assert.False (challan.challandialouge.activeSelf);
		Assert.False (challan.parkingpath.activeSelf);
		Assert.True (challan.passengercharacter.activeSelf);
		Assert.True (challan.passengercharacter.GetComponent<Animator> ().enabled);
		Assert.False (exit.GPsound.enabled);
		// The dance dialog is expected one second after OK.
		Time.Advance (1f);
		Assert.True (exit.DanceDialog.activeSelf);

		GameObject harry = exit.PlayerAnimator.transform.FindChild ("Harry").gameObject;
		level.gameplay.ShowGameButtons ();
		exit.DanceDialogYesButtonClicked ();
		Assert.False (exit.DanceDialog.activeSelf);
		// One second after Yes, Harry is expected detached from PlayerAnimator and the fake
		// policeman placed at (4,0,4).
		Time.Advance (1f);
		Assert.Null (harry.transform.parent);
		Assert.True (exit.FakePoliceMan.activeSelf);
		Assert.Equal (new Vector3 (4, 0, 4), exit.FakePoliceMan.transform.position);
		Assert.False (exit.PlayerAnimator.activeSelf);
		Assert.True (exit.Dancesound.enabled);
		// Counting from Yes, the complete dialog is absent at 17.9 s and present at 18.1 s, so the
		// delay falls between them.
		Time.Advance (16.9f);
		Assert.False (level.gameplay.GameCompleteDialog.activeSelf);
		Time.Advance (0.2f);
		Assert.True (level.gameplay.GameCompleteDialog.activeSelf);
		Assert.False (level.gameplay.GameFailDialog.activeSelf);
	}

	[Fact]
	public void FineDialogShowsOnceAndNoSkipsTheDance ()
	{
		Level level = new Level (1f);
		ExitCarScript exit = ExitCar (level);
		ChallanPositionScript challan = Checkpoint (exit);
		challan.gameObject.SendMessage ("OnTriggerEnter", Tagged ("challan"));
		PlayerPrefs.SetFloat ("JoyStickValX", 0.5f);
		// A second entry leaves JoyStickValX at 0.5, showing the fine dialog acts only once.
		challan.gameObject.SendMessage ("OnTriggerEnter", Tagged ("challan"));
		Assert.Equal (0.5f, PlayerPrefs.GetFloat ("JoyStickValX"));

		level.gameplay.ShowGameButtons ();
		// After No the complete dialog is expected between 1.9 s and 2.1 s later, with no fail
		// dialog.
		exit.DanceDialogNoButtonClicked ();
		Time.Advance (1.9f);
		Assert.False (level.gameplay.GameCompleteDialog.activeSelf);
		Time.Advance (0.2f);
		Assert.True (level.gameplay.GameCompleteDialog.activeSelf);
		Assert.False (level.gameplay.GameFailDialog.activeSelf);
	}
}
