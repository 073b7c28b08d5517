/*
 * Ends a stunt run the first time the player touches a "stuntfail" trigger. It turns the main
 * camera grayscale, halves game speed and hides the game buttons, then shows the fail ad a second
 * later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using HutongGames.PlayMaker;
using UnityStandardAssets.ImageEffects;
using DG.Tweening;
using UnityEngine.UI;

public class StuntFailScript : MonoBehaviour {

	// Use this for initialization
	bool isgamefail;
	public Image failedimage;
	void Start () {
		isgamefail = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag.Equals("stuntfail") && !isgamefail)
		{
		
			Camera.main.GetComponent<Grayscale>().enabled = true;
			// Invoke runs on scaled time, so at 0.5 the one-second delay below lasts about two
			// real seconds.
			Time.timeScale = 0.5f;
			Invoke("Gameovershow",1f);

			// Latched so further trigger contacts during the slowdown don't schedule another
			// game-over.
			isgamefail = true;
			GameplayScript.FindObjectOfType<GameplayScript>().HideGameButtons();

		}
		
	}
	public void Gameovershow()
	{
		GameplayScript.FindObjectOfType<GameplayScript>().ShowAdGamefail();	

	}
	
}
