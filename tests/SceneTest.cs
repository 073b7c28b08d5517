using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share statics, PlayerPrefs and the stand-in's one scene and clock.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts each test from an empty scene, empty PlayerPrefs and normal time.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest ()
	{
		Application.LoadLevel ("Test");
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
	}

	/// <summary>The menu objects that the buttons look up: the click sound and the loading image.</summary>
	protected static Image Menu ()
	{
		Level.Add<AudioSource> ("buttonclick");
		Image loading = Level.Add<Image> ("Loading");
		loading.enabled = false;
		return loading;
	}

	protected static Collider Tagged (string tag, string name = "Other")
	{
		BoxCollider collider = Level.Add<BoxCollider> (name);
		collider.gameObject.tag = tag;
		return collider;
	}
}
