using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	static bool[] Shown (Level level)
	{
		// activeSelf of each game button, in GameButtons order.
		return level.gameplay.GameButtons.Select (button => button.activeSelf).ToArray ();
	}

	[Fact]
	public void LevelStartShowsTheLevelAndTheButtonsOfTheControls ()
	{
		// Set before the first frame, because LevelManagerScript reads it in Start.
		PlayerPrefs.SetInt ("CurrentLevel", 7);
		Level level = new Level (90f);
		Time.Advance (0f);
		Assert.Equal ("Level 7", level.levelManager.LevelText.text);
		level.gameplay.ShowGameButtons ();
		Assert.True (GameplayScript.isGameStarted);
		Assert.Equal (new[] { true, true, false }, Shown (level));

		// Controls 1 swaps the two default buttons for the tilt button.
		PlayerPrefs.SetInt ("Controls", 1);
		level.gameplay.ShowGameButtons ();
		Assert.Equal (new[] { false, false, true }, Shown (level));
	}

	[Fact]
	public void TimerCountsDownAndFailsTheLevelAtZero ()
	{
		Level level = new Level (65.7f);
		// The first frame runs Start. The timer runs only after ShowGameButtons, and the second
		// frame then updates the text.
		Time.Advance (0f);
		level.gameplay.ShowGameButtons ();
		Time.Advance (0f);
		Assert.Equal ("1 : 05", level.gameplay.TimeText.text);
		// 66 s runs past zero, which fails the level, switches the sounds, shows one interstitial
		// and hides every button.
		Time.Advance (66f);
		Assert.True (level.gameplay.GameFailDialog.activeSelf);
		Assert.False (level.gpSound.isPlaying);
		Assert.True (level.failSound.isPlaying);
		Assert.Equal (1, level.ads.interstitialsShown);
		Assert.Equal (new[] { false, false, false }, Shown (level));
	}

	[Fact]
	public void TimerWaitsWhileThePauseDialogIsUp ()
	{
		Level level = new Level (90f);
		Time.Advance (0f);
		level.gameplay.ShowGameButtons ();
		Time.Advance (0f);
		level.gameplay.pausedialouge.SetActive (true);
		// The 5 s with the dialog up do not count. Only the next 5 s take 1 : 29 down to 1 : 24.
		Time.Advance (5f);
		Assert.Equal ("1 : 29", level.gameplay.TimeText.text);
		level.gameplay.pausedialouge.SetActive (false);
		Time.Advance (5f);
		Assert.Equal ("1 : 24", level.gameplay.TimeText.text);
	}

	[Fact]
	public void PauseShowsTheDialogAndStopsTime ()
	{
		Level level = new Level (90f);
		Time.Advance (0f);
		// Pausing shows an interstitial and stops time by setting timeScale to 0.
		level.gameplay.pausebuttonclicked ();
		Assert.Equal (1, level.ads.interstitialsShown);
		Assert.True (level.gameplay.pausedialouge.activeSelf);
		Assert.True (PauseMenuScript.isGamePaused);
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void NitroPushesTheBusWhileHeld ()
	{
		Level level = new Level (90f);
		Rigidbody body = level.bus.GetComponent<Rigidbody> ();
		Time.Advance (0f);
		level.gameplay.NitroButtonClickedDown ();
		Time.Advance (1f);
		Assert.True (body.velocity.z > 0f);
		Assert.True (level.gameplay.nitrobuttonsound.isPlaying);
		level.gameplay.NitroButtonClickedUp ();
		// Once the button is up, the speed stays where nitro left it.
		float speed = body.velocity.z;
		Time.Advance (1f);
		Assert.Equal (speed, body.velocity.z);
		Assert.False (level.gameplay.nitrobuttonsound.isPlaying);
	}

	[Fact]
	public void CompletingTheHighestLevelRewardsAndUnlocksTheNext ()
	{
		// Level 3 is the highest unlocked level, so completing it unlocks level 4. The reward in
		// these tests is 1000 per level number: 500 + 3000 = 3500.
		PlayerPrefs.SetInt ("CurrentLevel", 3);
		PlayerPrefs.SetInt ("totalLevels", 3);
		PlayerPrefs.SetInt ("UserCash", 500);
		Level level = new Level (90f);
		Time.Advance (0f);
		level.gameplay.ShowAdGameComplete ();
		Assert.True (level.gameplay.completeText.activeSelf);
		// completeText shows at once, and the dialog follows after 2 s: not yet at 1.9 s, but at
		// 2.0 s.
		Time.Advance (1.9f);
		Assert.False (level.gameplay.GameCompleteDialog.activeSelf);
		Time.Advance (0.1f);
		Assert.False (level.gameplay.completeText.activeSelf);
		Assert.Equal (3500, PlayerPrefs.GetInt ("UserCash"));
		Assert.Equal ("3000", level.gameplay.RewardText.text);
		Assert.Equal (4, PlayerPrefs.GetInt ("totalLevels"));
		Assert.Equal (new[] { false, false, false }, Shown (level));
		Assert.True (level.gameplay.GameCompleteDialog.activeSelf);
		Assert.False (level.gpSound.isPlaying);
		Assert.True (level.completeSound.isPlaying);
		Assert.Equal (1, level.ads.interstitialsShown);
	}

	[Fact]
	public void ReplayingAnEarlierLevelUnlocksNothing ()
	{
		// Level 2 is below totalLevels, so completing it adds 2000 cash and leaves totalLevels at
		// 3.
		PlayerPrefs.SetInt ("CurrentLevel", 2);
		PlayerPrefs.SetInt ("totalLevels", 3);
		Level level = new Level (90f);
		Time.Advance (0f);
		level.gameplay.ShowGameComplete ();
		Assert.Equal (3, PlayerPrefs.GetInt ("totalLevels"));
		Assert.Equal (2000, PlayerPrefs.GetInt ("UserCash"));
	}

	[Fact]
	public void StarsFollowTheTimeLeft ()
	{
		PlayerPrefs.SetInt ("CurrentLevel", 2);
		Level level = new Level (90f);
		Time.Advance (0f);
		level.gameplay.ShowGameButtons ();
		// 90 s gives thresholds of 60, 45 and 30 s left; the steps leave 61, 59, 46, 44, 31 and 29 s.
		int[][] steps = { new[] { 29, 3 }, new[] { 2, 2 }, new[] { 13, 2 }, new[] { 2, 1 }, new[] { 13, 1 }, new[] { 2, 0 } };
		foreach (int[] step in steps) {
			Time.Advance (step [0]);
			level.gameplay.starSystem ();
			// Reading with a default of -1 makes a missing key fail instead of passing as 0.
			Assert.Equal (step [1], PlayerPrefs.GetInt ("level2stars", -1));
		}
	}

	[Fact]
	public void ParkingBoardsThePassengerAndCompletesTheLevelOnce ()
	{
		Level level = new Level (90f);
		Time.Advance (0f);
		level.spot.gameObject.SendMessage ("OnTriggerEnter", level.bus.GetComponent<Collider> ());
		// Halfway through the roughly 1 s fill, the image is about half full.
		Time.Advance (0.5f);
		Assert.True (level.spot.parkingImage.gameObject.activeSelf);
		Assert.InRange (level.spot.parkingImage.fillAmount, 0.4f, 0.6f);
		// At 1.1 s every car is placed at the spot's x and z, faces 90 degrees and is kinematic.
		Time.Advance (0.6f);
		for (int i = 0; i < 4; i++) {
			Assert.Equal (new Vector3 (50, i, 80), level.cars [i].transform.position);
			Assert.Equal (90f, level.cars [i].transform.rotation.eulerAngles.y);
			Assert.True (level.cars [i].GetComponent<Rigidbody> ().isKinematic);
		}
		Assert.False (level.spot.MainCamera.activeSelf);
		Assert.True (level.spot.ParkingCamera.activeSelf);
		Assert.False (level.arrow.activeSelf);
		Assert.False (level.characters.activeSelf);
		// 1.5 s later the passenger walks.
		Time.Advance (1.5f);
		Assert.True (level.passenger.GetComponent<SWS.splineMove> ().enabled);
		Assert.True (level.passenger.GetComponent<Animator> ().GetBool ("walk"));

		level.spot.gameObject.SendMessage ("OnTriggerEnter", level.passenger.GetComponent<Collider> ());
		Time.Advance (1f);
		// PassengerCount is static and is expected to be exactly 1 after a single boarding.
		Assert.Equal (1, FinalPositionScript.PassengerCount);
		Assert.True (level.gameplay.GameCompleteDialog.activeSelf);
		// Completing with the default level gives 1000 cash.
		Assert.Equal (1000, PlayerPrefs.GetInt ("UserCash"));
	}

	[Fact]
	public void LeavingTheSpotEarlyEmptiesTheParkingImage ()
	{
		Level level = new Level (90f);
		Time.Advance (0f);
		level.spot.gameObject.SendMessage ("OnTriggerEnter", level.bus.GetComponent<Collider> ());
		Time.Advance (0.5f);
		// Leaving the spot before the image is full empties and hides it, and the parking camera
		// never switches on.
		level.spot.gameObject.SendMessage ("OnTriggerExit", level.bus.GetComponent<Collider> ());
		Assert.Equal (0f, level.spot.parkingImage.fillAmount);
		Assert.False (level.spot.parkingImage.gameObject.activeSelf);
		Time.Advance (1f);
		Assert.False (level.spot.ParkingCamera.activeSelf);
	}
}
