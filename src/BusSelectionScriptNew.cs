using UnityEngine;

/// <summary>
/// Bus selection: shows whether the bus in view is owned, and starts the level with the chosen bus.
/// </summary>
public class BusSelectionScriptNew : MonoBehaviour
{
	public int currentBus = 1;
	public GameObject selectButton;
	public GameObject lockImage;

	/// <summary>
	/// A bus is owned when "Bus<N>Status" is 1: it shows the select button, else the lock.
	/// </summary>
	public void CheckSingleCarStatus ()
	{
		bool isOwned = PlayerPrefs.GetInt ("Bus" + currentBus + "Status") == 1;
		selectButton.SetActive (isOwned);
		lockImage.SetActive (!isOwned);
	}

	public void FreeRoam ()
	{
		selectButton.SetActive (false);
		lockImage.SetActive (false);
	}

	public void SelectButtonClicked ()
	{
		PlayerPrefs.SetInt ("SelectedBus", currentBus);
		Application.LoadLevel ("Level" + PlayerPrefs.GetInt ("CurrentLevel", 1));
	}
}
