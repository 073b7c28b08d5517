/*
 * Loops a flame on an Image: every 0.03 seconds it steps through four sprites, hides the image for
 * one interval, then restarts by starting a fresh copy of the coroutine.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FlameAnimation : MonoBehaviour
{
	public Sprite flame1;
	public Sprite flame2;
	public Sprite flame3;
	public Sprite flame4;
	public Image Flame;
	float time;
	// Use this for initialization
	void Start ()
	{
		time = 0.03f;
		StartCoroutine (Flaming ());
	}

	IEnumerator Flaming ()
	{
		yield return new WaitForSeconds (time);
		Flame.enabled = true;
		Flame.sprite = flame1;
		
		yield return new WaitForSeconds (time);
		Flame.sprite = flame2;

		yield return new WaitForSeconds (time);
		Flame.sprite = flame3;

		yield return new WaitForSeconds (time);
		Flame.sprite = flame4;

		yield return new WaitForSeconds (time);
		Flame.enabled = false;
		StartCoroutine (Flaming ());
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
