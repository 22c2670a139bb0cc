// Stand-in for the Yomob ad SDK (Together.TGSDK): no network and no real ad; it says when an ad would show.
using System;

namespace Together
{
	public static class TGSDK
	{
		/// <summary>
		/// Whether an ad is ready; the host or a test may clear it.
		/// </summary>
		public static bool adReady = true;
		public static int adsShown;

		public static bool CouldShowAd (string sceneId)
		{
			return adReady;
		}

		public static void ShowAd (string sceneId)
		{
			adsShown++;
			Console.WriteLine ("TGSDK: ad shown for " + sceneId);
		}
	}
}
