using System;
using UnityEngine;

/// <summary>
/// Plays level 1 through the game's scripts, doing Unity's part: frames, trigger events and clicks.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		// A 90 s level.
		Level level = new Level (90f);
		// The first frame runs every Start, which fills in the level text.
		Time.Advance (0f);
		Console.WriteLine ("Level text: " + level.levelManager.LevelText.text);

		level.gameplay.ShowGameButtons ();
		Time.Advance (10f);
		Console.WriteLine ("Timer after 10 s: " + level.gameplay.TimeText.text);

		// Nitro is held for one second and then released.
		level.gameplay.NitroButtonClickedDown ();
		Time.Advance (1f);
		level.gameplay.NitroButtonClickedUp ();
		Console.WriteLine ("Bus speed after 1 s of nitro: " + level.bus.GetComponent<Rigidbody> ().velocity.z);

		// The trigger event is delivered by hand.
		level.spot.gameObject.SendMessage ("OnTriggerEnter", level.bus.GetComponent<Collider> ());
		// After about 1.1 s every car sits at the spot and the parking camera is on.
		Time.Advance (1.2f);
		Console.WriteLine ("Parked at " + level.bus.transform.position + "; parking camera on: " + level.spot.ParkingCamera.activeSelf);
		// About 1.5 s after that, the passenger starts walking.
		Time.Advance (1.6f);
		Console.WriteLine ("Passenger walking: " + level.passenger.GetComponent<Animator> ().GetBool ("walk"));

		level.spot.gameObject.SendMessage ("OnTriggerEnter", level.passenger.GetComponent<Collider> ());
		// One more frame lets the completion run.
		Time.Advance (0f);
		Console.WriteLine ("Level complete: " + level.gameplay.GameCompleteDialog.activeSelf);
		Console.WriteLine ("Timer: " + level.gameplay.TimeText.text);
		Console.WriteLine ("Reward: " + level.gameplay.RewardText.text);
		Console.WriteLine ("UserCash: " + PlayerPrefs.GetInt ("UserCash"));
		// When the key is missing, 1 is read, so only unlocked levels are counted.
		Console.WriteLine ("totalLevels: " + PlayerPrefs.GetInt ("totalLevels", 1));
	}
}
