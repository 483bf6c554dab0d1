// Stand-in for the Chartboost ad network: an interstitial or a rewarded video is a line on
// standard output, and a rewarded video then counts as played to its end.

namespace ChartboostSDK
{
	public enum CBLocation
	{
		Default,
		HomeScreen,
		GameScreen
	}

	public static class Chartboost
	{
		/// <summary>
		/// Raised with the location and the reward when a rewarded video has played to its end.
		/// </summary>
		public static event System.Action<CBLocation, int> didCompleteRewardedVideo;

		public static void showInterstitial (CBLocation location)
		{
			System.Console.WriteLine ("ad: interstitial at " + location);
		}

		/// <summary>
		/// There is no video to show: the line is printed and the video is done. The reward is the
		/// ad network's own setting, which the stand-in doesn't have: 0.
		/// </summary>
		public static void showRewardedVideo (CBLocation location)
		{
			System.Console.WriteLine ("ad: rewarded video at " + location);
			if (didCompleteRewardedVideo != null)
			{
				didCompleteRewardedVideo (location, 0);
			}
		}
	}
}
