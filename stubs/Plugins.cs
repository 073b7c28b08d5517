// Stand-ins for the Unity plug-ins that the scripts use: SWS (a waypoint mover), EVP (vehicle
// physics), the Standard Assets' Grayscale image effect and iTween. They keep the state the scripts
// set; no path, physics, image effect or easing is modelled. DG.Tweening and HutongGames.PlayMaker
// are only named in `using`.
using System;
using System.Collections;
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public bool paused { get; private set; }

		public void Pause () { paused = true; }

		public void Resume () { paused = false; }
	}
}

namespace EVP
{
	public class VehicleCameraController : MonoBehaviour
	{
		public class SmoothFollowSettings
		{
			public bool followVelocity = true;
		}

		public Transform target;
		public SmoothFollowSettings smoothFollowSettings = new SmoothFollowSettings ();
	}

	public class VehicleStandardInput : MonoBehaviour
	{
		public float steerInput { get; private set; }

		public void SetSteerInput (float value) { steerInput = value; }
	}
}

namespace UnityStandardAssets.ImageEffects
{
	public class Grayscale : MonoBehaviour
	{
	}
}

public static class iTween
{
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table [args [i]] = args [i + 1];
		}
		return table;
	}

	/// <summary>Adds the x, y and z of args to the object's scale at once.</summary>
	public static void ScaleAdd (GameObject target, Hashtable args)
	{
		target.transform.localScale += new Vector3 (Axis (args, "x"), Axis (args, "y"), Axis (args, "z"));
	}

	static float Axis (Hashtable args, string name)
	{
		return args.ContainsKey (name) ? Convert.ToSingle (args [name]) : 0f;
	}
}

namespace DG.Tweening
{
}

namespace HutongGames.PlayMaker
{
}
