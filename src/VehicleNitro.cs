using UnityEngine;

/// <summary>
/// Pushes the vehicle forward each frame while the nitro button is held.
/// </summary>
public class VehicleNitro : MonoBehaviour
{
	public float nitroForce;
	bool isNitroOn;

	void Update ()
	{
		if (isNitroOn) {
			GetComponent<Rigidbody> ().AddForce (transform.forward * nitroForce);
		}
	}

	public void NitroButtonClickedDown1 ()
	{
		isNitroOn = true;
	}

	public void NitroButtonClickedUp1 ()
	{
		isNitroOn = false;
	}
}
