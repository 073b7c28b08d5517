/*
 * Saves the chosen sky index under "sky", shows the loading screen, requests an interstitial and
 * loads the BusSelection scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class weatherSelection : MonoBehaviour {

	public GameObject loadingSceen;
	public void WeatherSelection(int sky)
	{
		PlayerPrefs.SetInt("sky",sky);

		loadingSceen.SetActive(true);
		ShowAd();
		Application.LoadLevel("BusSelection");

	}

	private void ShowAd()
	{
		// Needs a GoogleMobileAdsDemoScript in the scene; without one, FindObjectOfType returns
		// null.
		GoogleMobileAdsDemoScript.FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
	}
}
