/*
 * Maps trigger contacts to car numbers. A collider named Car1 through Car10 sets
 * busScript.currentBus to 1–10 and calls CheckSingleCarStatus. Exiting any trigger calls FreeRoam.
 * Start saves a status of 1 for the current bus.
 */
using UnityEngine;

public class character : MonoBehaviour {
	/// <summary>
	/// Exact object names compared in OnTriggerEnter; the string comparison is case-sensitive.
	/// </summary>
	private string Car1 = "Car1";
	private string Car2 = "Car2";
	private string Car3 = "Car3";
	private string Car4 = "Car4";
	private string Car5 = "Car5";
	private string Car6 = "Car6";
	private string Car7 = "Car7";
	private string Car8 = "Car8";
	private string Car9 = "Car9";
	private string Car10 = "Car10";

	public BusSelectionScriptNew busScript;

	void Start()
	{
		// The key is built from the number, so with currentBus 3 this stores 1 under "Bus3Status";
		// it relies on busScript already holding a value.
		PlayerPrefs.SetInt("Bus"+busScript.currentBus+"Status",1);
	}

	/// <summary>
	/// Names outside Car1–Car10 fall through every branch and change nothing.
	/// </summary>
	void OnTriggerEnter(Collider incoming)
	{
		if(incoming.gameObject.name == Car1)
		{
			busScript.currentBus = 1;
			busScript.CheckSingleCarStatus();
		}
		else if(incoming.gameObject.name == Car2)
		{
			busScript.currentBus = 2;
			busScript.CheckSingleCarStatus();
		}
		else if(incoming.gameObject.name == Car3)
		{
			busScript.currentBus = 3;
			busScript.CheckSingleCarStatus();
		}
		else if(incoming.gameObject.name == Car4)
		{
			busScript.currentBus = 4;
			busScript.CheckSingleCarStatus();
		}
		else if(incoming.gameObject.name == Car5)
		{
			busScript.currentBus = 5;
			busScript.CheckSingleCarStatus();
		}
		else if(incoming.gameObject.name == Car6)
		{
			busScript.currentBus = 6;
			busScript.CheckSingleCarStatus();
		}
		else if(incoming.gameObject.name == Car7)
		{
			busScript.currentBus = 7;
			busScript.CheckSingleCarStatus();
		}
		else if(incoming.gameObject.name == Car8)
		{
			busScript.currentBus = 8;
			busScript.CheckSingleCarStatus();
		}
		else if(incoming.gameObject.name == Car9)
		{
			busScript.currentBus = 9;
			busScript.CheckSingleCarStatus();
		}
		else if(incoming.gameObject.name == Car10)
		{
			busScript.currentBus = 10;
			busScript.CheckSingleCarStatus();
		}

	}

	/// <summary>
	/// There is no name check here, so a collider leaving an unrelated trigger also calls FreeRoam.
	/// </summary>
	void OnTriggerExit(Collider incoming)
	{
		busScript.FreeRoam();
	}
}
