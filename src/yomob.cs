using UnityEngine;
using Together;

/// <summary>
/// Asks the ad SDK whether an ad is ready, and shows the death ad.
/// </summary>
public class yomob : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		readyAD2 ();
	}

	public static void readyAD2 ()
	{
		AdState.adlogook = TGSDK.CouldShowAd ("YOUR_AD_SCENE_ID");
	}

	/// <summary>
	/// Shows the death ad when one can show, then starts the death count again.
	/// </summary>
	public static void dieADready ()
	{
		if (TGSDK.CouldShowAd ("YOUR_AD_SCENE_ID")) {
			TGSDK.ShowAd ("YOUR_AD_SCENE_ID");
		}
		onGround.dieAD = 0;
		SaveData.dieAdSave ();
	}
}
