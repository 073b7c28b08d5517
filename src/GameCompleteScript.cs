/*
 * Handles buttons on the level-complete screen, which restore timeScale to 1 before loading. Next
 * increments the stored CurrentLevel and loads "Level" plus that number, going to MainMenu once
 * the count passes 20.
 */
using UnityEngine;

public class GameCompleteScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	public void NextButtonClicked ()
	{
		
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		Time.timeScale = 1f;
		int CurrentLevel = PlayerPrefs.GetInt ("CurrentLevel", 1);
		CurrentLevel++;
		PlayerPrefs.SetInt ("CurrentLevel", CurrentLevel);
		if (CurrentLevel <= 20) {
			Application.LoadLevel ("Level" + CurrentLevel);
		} else {
			Application.LoadLevel ("MainMenu");
		}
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
