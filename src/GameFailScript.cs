/*
 * Handles fail-screen buttons: restart reloads the current scene, and home shows a Unity ad if one
 * is ready, then loads MainMenu. Both reset timeScale to 1.
 */
using UnityEngine;

public class GameFailScript : MonoBehaviour
{
	public Transform cars;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	public void RestartButtonClicked ()
	{
		Time.timeScale = 1f;
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel (Application.loadedLevel);
	}

	public void HomeButtonClicked ()
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		Time.timeScale = 1f;
		if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
			UnityEngine.Advertisements.Advertisement.Show ();
		}
		
		Application.LoadLevel ("MainMenu");
	}
}
