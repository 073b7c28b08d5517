/*
 * Handles reaching the stunt finish on the first "stuntfinalposition" trigger. It detaches the
 * camera, hides the buttons, shows the completion text, steers the vehicle fully left, switches
 * off the fail trigger and shows the complete ad a second later.
 */
using UnityEngine;
using EVP;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class StuntFinalPosition : MonoBehaviour {

	public GameObject completeText; 
	/// <summary>
	/// Static, so every instance shares it and it keeps its value across scene loads; Start resets
	/// it.
	/// </summary>
	public static bool isOver = false;
	// Use this for initialization
	void Start () {
		isOver = false;
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag.Equals("stuntfinalposition") && !isOver)
		{

			Camera.main.GetComponent<VehicleCameraController>().target = null;
			GameplayScript.FindObjectOfType<GameplayScript>().HideGameButtons();

			isOver = true;
			completeText.SetActive(true);
			VehicleStandardInput.FindObjectOfType<VehicleStandardInput>().SetSteerInput(-1);
			// Turns off the collider on the object named "stuntfailshow" so that trigger can no
			// longer fire after completion.
			GameObject.Find("stuntfailshow").GetComponent<BoxCollider>().enabled = false;
			Invoke("GameComplete",1);

		}
	}
	public void GameComplete(){
		GameplayScript.FindObjectOfType<GameplayScript>().ShowAdGameComplete();
	}
}
