// Plain stand-in for the DMAD ad manager: it shows no ad, and only says that an interstitial was asked for.
using UnityEngine;

public class DMAD
{
	public static readonly DMAD Instance = new DMAD ();

	public void ShowInterstitial (string placement)
	{
		Debug.Log ("ad interstitial " + placement);
	}
}
