using UnityEngine;

public class CollisionDetection : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	/// <summary>
	/// Logs every physical contact; has no gameplay effect.
	/// </summary>
	void OnCollisionEnter (Collision collision)
	{
		print ("Colliding");
	}
	// Update is called once per frame
	void Update ()
	{
	}
}
