/*
 * Checks the two stunt-bus outcomes on a Level built in the constructor: entering a stuntfail
 * trigger and entering a stuntfinalposition trigger. Each test sends its trigger twice and asserts
 * a single outcome, one interstitial or 1000 UserCash, so only the first entry is expected to
 * count. Delays are checked by advancing time to just before and just after each one.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class StuntTests : SceneTest
{
	readonly Level level;

	public StuntTests ()
	{
		level = new Level (90f);
	}

	[Fact]
	public void FallingOffFailsTheStuntOnce ()
	{
		Grayscale grayscale = level.spot.MainCamera.AddComponent<Grayscale> ();
		// Grayscale starts disabled so the fail trigger can be seen turning it on.
		grayscale.enabled = false;
		StuntFailScript stunt = Level.Add<StuntFailScript> ("StuntBus");
		Collider fall = Tagged ("stuntfail");
		Time.Advance (0f);
		// The game buttons are shown first so that hiding them can be checked.
		level.gameplay.ShowGameButtons ();
		stunt.gameObject.SendMessage ("OnTriggerEnter", fall);
		Assert.True (grayscale.enabled);
		Assert.Equal (0.5f, Time.timeScale);
		Assert.False (level.gameplay.GameButtons [0].activeSelf);
		stunt.gameObject.SendMessage ("OnTriggerEnter", fall);
		// At half speed the scripts' 1 s and 2 s waits last 2 s and 4 s.
		Time.Advance (2.1f);
		Assert.True (level.gameplay.failedText.activeSelf);
		Assert.False (level.gameplay.GameFailDialog.activeSelf);
		Time.Advance (4f);
		Assert.True (level.gameplay.GameFailDialog.activeSelf);
		Time.Advance (2f);
		Assert.Equal (1, level.ads.interstitialsShown);
	}

	[Fact]
	public void ReachingTheEndCompletesTheStuntOnce ()
	{
		EVP.VehicleCameraController camera = level.spot.MainCamera.AddComponent<EVP.VehicleCameraController> ();
		camera.target = level.bus.transform;
		EVP.VehicleStandardInput input = level.bus.AddComponent<EVP.VehicleStandardInput> ();
		BoxCollider failShow = Level.Add<BoxCollider> ("stuntfailshow");
		StuntFinalPosition stunt = Level.Add<StuntFinalPosition> ("StuntBus");
		stunt.completeText = Level.Hidden ("StuntComplete");
		Collider end = Tagged ("stuntfinalposition");
		Time.Advance (0f);
		level.gameplay.ShowGameButtons ();
		stunt.gameObject.SendMessage ("OnTriggerEnter", end);
		Assert.Null (camera.target);
		Assert.False (level.gameplay.GameButtons [0].activeSelf);
		Assert.True (stunt.completeText.activeSelf);
		Assert.Equal (-1f, input.steerInput);
		Assert.False (failShow.enabled);
		stunt.gameObject.SendMessage ("OnTriggerEnter", end);
		Time.Advance (3.1f);
		Assert.True (level.gameplay.GameCompleteDialog.activeSelf);
		Time.Advance (3f);
		// PlayerPrefs starts empty, so 1000 is one reward despite the repeated trigger.
		Assert.Equal (1000, PlayerPrefs.GetInt ("UserCash"));
	}
}
