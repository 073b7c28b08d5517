/*
 * Shows the stored CurrentLevel, default 1, as text such as "Level 4".
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManagerScript : MonoBehaviour
{
	GameObject LevelParent;
	public Text LevelText;

	// Use this for initialization
	void Start ()
	{
		LevelParent = GameObject.Find ("Levels");
		int CurrentLevel = PlayerPrefs.GetInt ("CurrentLevel", 1);
		LevelText.text = "Level " + CurrentLevel;
	}
}
