/*
 * Caches this UI object's RectTransform at Start, next to offset, time and delay values set in the
 * inspector.
 */
using UnityEngine;
using DG.Tweening;

public class animationTween : MonoBehaviour {
	public Vector3 additiveposition;
	public float time;
	public float delay;
	RectTransform rt;

	// Use this for initialization
	void Start () {

		rt = GetComponent<RectTransform>();
	
	}
}
