/*
 * Drives the level grid. On start it reads totalLevels, sets CurrentLevel to the highest unlocked
 * level, and hides the lock overlays of the first totalLevels levels among 20 children of Locks. A
 * level button stores its index plus one as CurrentLevel and loads the weather selection scene.
 * DetermineStars copies each stored levelNstars value, defaulting to 0, into the twenty fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionScript : MonoBehaviour
{
	GameObject[] locks;

	int selectedLevel;

	int level1stars;
	int level2stars;
	int level3stars;
	int level4stars;
	int level5stars;
	int level6stars;
	int level7stars;
	int level8stars;
	int level9stars;
	int level10stars;
	int level11stars;
	int level12stars;
	int level13stars;
	int level14stars;
	int level15stars;
	int level16stars;
	int level17stars;
	int level18stars;
	int level19stars;
	int level20stars;

	void Start ()
	{
		Time.timeScale = 1;
		locks = new GameObject[20];
		int levels = PlayerPrefs.GetInt ("totalLevels", 1);
		// With totalLevels 3, selectedLevel is 2 and CurrentLevel becomes 3, the newest unlocked
		// level.
		selectedLevel = levels - 1;

		PlayerPrefs.SetInt ("CurrentLevel", selectedLevel + 1);
		GameObject obj = GameObject.Find ("Locks");
		// Assumes Locks has at least 20 children, in level order.
		for (int i = 0; i < locks.Length; i++) {
			locks [i] = obj.transform.GetChild (i).gameObject;
		}

		// All locks are switched on first, so the next loop only has to clear the unlocked ones.
		for (int i = 0; i < locks.Length; i++) {
			locks [i].SetActive (true);
		}

		// The bound on locks.Length keeps a totalLevels above 20 from running past the array.
		for (int i = 0; i < levels && i < locks.Length; i++) {
			locks [i].SetActive (false);
		}

	}

	public void LevelButtonClicked (int level)
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		
		// Buttons pass a zero-based index: button 0 selects level 1.
		PlayerPrefs.SetInt ("CurrentLevel", level + 1);
		GameObject.Find ("Loading").GetComponent<Image> ().enabled = true;
		Application.LoadLevel ("weatherSelection");
		print ("Currentr Level is " + PlayerPrefs.GetInt ("CurrentLevel"));
	}

	public void SelectButtonClicked ()
	{
		
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		
	}

	void Update ()
	{
		
	}

	public void BackButtonClicked ()
	{
		GameObject.Find ("buttonclick").GetComponent<AudioSource> ().Play ();
		if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
			UnityEngine.Advertisements.Advertisement.Show ();
		}
		
		Application.LoadLevel ("MainMenu");
	}

	public void DetermineStars ()
	{
		level1stars = PlayerPrefs.GetInt ("level1stars");
		level2stars = PlayerPrefs.GetInt ("level2stars");
		level3stars = PlayerPrefs.GetInt ("level3stars");
		level4stars = PlayerPrefs.GetInt ("level4stars");
		level5stars = PlayerPrefs.GetInt ("level5stars");
		level6stars = PlayerPrefs.GetInt ("level6stars");
		level7stars = PlayerPrefs.GetInt ("level7stars");
		level8stars = PlayerPrefs.GetInt ("level8stars");
		level9stars = PlayerPrefs.GetInt ("level9stars");
		level10stars = PlayerPrefs.GetInt ("level10stars");
		level11stars = PlayerPrefs.GetInt ("level11stars");
		level12stars = PlayerPrefs.GetInt ("level12stars");
		level13stars = PlayerPrefs.GetInt ("level13stars");
		level14stars = PlayerPrefs.GetInt ("level14stars");
		level15stars = PlayerPrefs.GetInt ("level15stars");
		level16stars = PlayerPrefs.GetInt ("level16stars");
		level17stars = PlayerPrefs.GetInt ("level17stars");
		level18stars = PlayerPrefs.GetInt ("level18stars");
		level19stars = PlayerPrefs.GetInt ("level19stars");
		level20stars = PlayerPrefs.GetInt ("level20stars");
		
	}
	
}
