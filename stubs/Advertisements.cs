// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad network is reachable
// here, so no ad is ever ready.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady () { return false; }

		public static void Show () { }
	}
}
