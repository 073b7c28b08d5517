using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTests : SceneTest
{
	/// <summary>Runs frames and lists each change of what the probe reads.</summary>
	static List<T> Changes<T> (int frames, System.Func<T> probe)
	{
		// Runs frames of zero length and records the first value plus each later one that differs
		// from the last recorded value.
		List<T> seen = new List<T> ();
		for (int i = 0; i < frames; i++) {
			Time.Advance (0f);
			// The static Equals copes with a probe that returns null.
			if (seen.Count == 0 || !Equals (seen [seen.Count - 1], probe ())) {
				seen.Add (probe ());
			}
		}
		return seen;
	}

	[Fact]
	public void FlameAndLightsAnimateInTurn ()
	{
		FlameAnimation flame = Level.Add<FlameAnimation> ("Flame");
		flame.Flame = Level.Add<Image> ("FlameImage");
		flame.Flame.enabled = false;
		Sprite[] sprites = { flame.flame1 = new Sprite (), flame.flame2 = new Sprite (), flame.flame3 = new Sprite (), flame.flame4 = new Sprite () };
		// Null means the image is disabled. Over 14 frames the image is hidden, then shows sprites
		// 1 to 4, then is hidden and restarts.
		Assert.Equal (new[] { null, sprites [0], sprites [1], sprites [2], sprites [3], null, sprites [0] },
			Changes (14, () => flame.Flame.enabled ? flame.Flame.sprite : null));

		LensFlayerHandlerScript lights = Level.Add<LensFlayerHandlerScript> ("Lights");
		lights.car1BL = Level.Add<LensFlare> ("Blue");
		lights.car1RL = Level.Add<LensFlare> ("Red");
		lights.car1RL.enabled = false;
		// The blue and red flares take turns, with a frame of neither between them.
		Assert.Equal (new[] { "B", "-", "B", "-", "R", "-", "R", "-", "B" },
			Changes (55, () => lights.car1BL.enabled ? "B" : lights.car1RL.enabled ? "R" : "-"));
	}

	[Fact]
	public void ObjectsSpinAndPopIn ()
	{
		Level.Add<ROTATE> ("Rotate").speed = 90f;
		Level.Add<buttonRotate> ("ButtonRotate");
		Time.Advance (1f);
		// Speed 90 over 1 s turns the object -90 degrees about y, checked to 1 decimal.
		Assert.Equal (-90f, GameObject.Find ("Rotate").transform.localEulerAngles.y, 1);
		// The button turns 1000 degrees per second about z.
		Assert.Equal (1000f, GameObject.Find ("ButtonRotate").transform.localEulerAngles.z, 1);

		GameObject popUp = Level.Hidden ("PopUp");
		popUp.transform.localScale = Vector3.zero;
		popUp.AddComponent<animationTween1> ();
		popUp.SetActive (true);
		// Enabling the object brings its scale from zero to one at once.
		Assert.Equal (new Vector3 (1, 1, 1), popUp.transform.localScale);
	}

	[Fact]
	public void SlowMotionAnimatorPathAndCollisionLog ()
	{
		Animator animator = Level.Add<Animator> ("Dancer");
		animator.gameObject.AddComponent<testanimator> ();
		Level.Add<slowmotiontest> ("SlowMotion");
		TestScript test = Level.Add<TestScript> ("Test");
		test.path = Level.Hidden ("Path");
		CollisionDetection collision = Level.Add<CollisionDetection> ("Collision");
		Time.Advance (0f);
		Assert.Equal (0.15f, animator.speed);
		Assert.Equal (0.5f, Time.timeScale);
		// Resetting to 1 shows that slowmotiontest sets 0.5 again on the next frame.
		Time.timeScale = 1f;
		Time.Advance (0f);
		Assert.Equal (0.5f, Time.timeScale);

		test.buttonClicked ();
		Assert.True (test.path.activeSelf);

		StringWriter log = new StringWriter ();
		TextWriter console = System.Console.Out;
		// Console output is captured so the collision message can be compared. It is restored
		// before asserting, so a failing assert still leaves Console.Out restored.
		System.Console.SetOut (log);
		collision.gameObject.SendMessage ("OnCollisionEnter", new Collision ());
		System.Console.SetOut (console);
		Assert.Equal ("Colliding", log.ToString ().Trim ());
	}
}
