/*
 * Each time the object is enabled with all three scale axes below 1, iTween adds 1 to each axis
 * with an elastic ease, so 0 grows to 1.
 */
using UnityEngine;
using DG.Tweening;

public class animationTween1 : MonoBehaviour {
	public float time;
	public float delay;
	void OnEnable()
	{
		if (transform.localScale.x < 1f) {
			if (transform.localScale.y < 1f) {
				if (transform.localScale.z < 1f) {
					iTween.ScaleAdd(this.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "easeType", "elastic", "delay", delay, "time", time));
				}	
			}
		}
	}

}
