// Stand-in for the Chartboost ad network: an interstitial is a line on standard output, and a
// rewarded video that the host plays to its end raises the completion event.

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

		public static void showRewardedVideo (CBLocation location, int reward)
		{
			if (didCompleteRewardedVideo != null)
			{
				didCompleteRewardedVideo (location, reward);
			}
		}
	}
}
