// Stand-in for the ad service, which is not rebuilt: each call only logs the ad it would show or remove.
using UnityEngine;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager ();
	public void ShownativeaddLargeTopLeft () { Debug.Log ("Ad: show native large top left"); }
	public void ShownativeaddsmallTopRight () { Debug.Log ("Ad: show native small top right"); }
	public void ShownativeaddsmallTopCentre () { Debug.Log ("Ad: show native small top centre"); }
	public void DestroyNativeLargeTopLeft () { Debug.Log ("Ad: remove native large top left"); }
	public void DestroyNativeSmallTopCentre () { Debug.Log ("Ad: remove native small top centre"); }
	public void ShowUnityAddAndHeyzapp () { Debug.Log ("Ad: show video"); }
	public void ShowHeyzapAdmobUnity () { Debug.Log ("Ad: show pause ad"); }
	public void ShowInterstitial () { Debug.Log ("Ad: show interstitial"); }
}
