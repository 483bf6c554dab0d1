using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Sits in each menu and level scene; the scripts call it to ask the ad network for an
/// interstitial at the location each method names.
/// </summary>
public class ChartboostAdCall : MonoBehaviour
{
	public void ShowAdDefault ()
	{
		Chartboost.showInterstitial (CBLocation.Default);
	}

	public void ShowAdHomeScreen ()
	{
		Chartboost.showInterstitial (CBLocation.HomeScreen);
	}

	public void ShowAdGameScreen ()
	{
		Chartboost.showInterstitial (CBLocation.GameScreen);
	}
}
