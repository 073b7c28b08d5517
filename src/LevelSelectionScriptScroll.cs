/*
 * Level picker variant: it resets timeScale, and a level button stores its zero-based index plus
 * one as CurrentLevel before loading Environment Selection; back returns to MainMenu.
 */
using UnityEngine;

using UnityEngine.UI;
public class LevelSelectionScriptScroll : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1;
	}
	
	public void LevelButtonClicked (int level)
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		
		PlayerPrefs.SetInt ("CurrentLevel", level + 1);
		GameObject.Find ("Loading").GetComponent<Image> ().enabled = true;
		Application.LoadLevel ("Environment Selection");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void BackButtonClicked ()
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		
		Application.LoadLevel ("MainMenu");
	}
}
