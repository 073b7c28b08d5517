/*
 * Flashes two lens flares in turn. The blue one blinks twice in 0.1-second steps, pauses 0.2
 * seconds, then starts the red one, which does the same and starts the blue one again. The pattern
 * repeats while the coroutines run.
 */
using UnityEngine;
using System.Collections;

public class LensFlayerHandlerScript : MonoBehaviour
{
	public LensFlare car1BL;
	public LensFlare car1RL;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (blueLight ());
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	IEnumerator blueLight ()
	{
		car1BL.enabled = true;
		yield return new WaitForSeconds (0.1f);
		car1BL.enabled =false;
		yield return new WaitForSeconds (0.1f);
		car1BL.enabled = true;
		yield return new WaitForSeconds (0.1f);
		car1BL.enabled = false;
		yield return new WaitForSeconds (0.2f);
		StartCoroutine (redLight ());
	}
	
	IEnumerator redLight ()
	{
		car1RL.enabled = true;
		yield return new WaitForSeconds (0.1f);
		car1RL.enabled = false;
		yield return new WaitForSeconds (0.1f);
		car1RL.enabled = true;
		yield return new WaitForSeconds (0.1f);
		car1RL.enabled = false;
		yield return new WaitForSeconds (0.2f);
		StartCoroutine (blueLight ());
	}
}
