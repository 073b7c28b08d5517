using UnityEngine;

public class EnableTrafficColliders : MonoBehaviour
{
	public BoxCollider[] trafficCars;

	// Use this for initialization
	void Start ()
	{
		// Traffic colliders switch on one second after start, so cars placed overlapping at load
		// do not collide at once.
		Invoke ("EnableBoxCollidersOfTrafficCars", 1f);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void EnableBoxCollidersOfTrafficCars ()
	{
		// Every array entry must be assigned in the inspector, since each one is dereferenced.
		foreach (BoxCollider car in trafficCars) {
	
			car.enabled = true;
		}
	}
}
