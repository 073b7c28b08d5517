using UnityEngine;

public class ROTATE : MonoBehaviour {
	public float speed;
	Transform trs;
	// Use this for initialization
	void Start () {
		trs = GetComponent<Transform> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about local Y at minus speed degrees per second.
		trs.localEulerAngles -= new Vector3 (0f, speed*Time.deltaTime, 0f);
	}
}
