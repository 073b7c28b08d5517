// Stand-in for the Google Mobile Ads plug-in: the scene's ad component, which only says where an
// interstitial would show, and the empty types that the SDK interfaces in src/ name.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public int interstitialsShown;

	public void ShowInterstitial ()
	{
		interstitialsShown++;
		print ("An interstitial ad would show here");
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
