// Stand-in for AdsManager, the manager of the game's ad networks: an ad stand-in that prints which
// ad it was asked to show, and shows none.
using UnityEngine;

public class AdsManager
{
	public static AdsManager Instance { get; } = new AdsManager();

	public void ShowInterstitial()
	{
		Engine.Print("ads: interstitial");
	}

	public void ShowUnityAddAndHeyzapp()
	{
		Engine.Print("ads: unity ad and heyzap");
	}

	public void ShowUnityAdmobApplovin()
	{
		Engine.Print("ads: unity, admob and applovin");
	}
}
