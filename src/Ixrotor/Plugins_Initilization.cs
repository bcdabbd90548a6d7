/*
 * Static helpers that show an interstitial from one of four ad networks or place and remove pairs
 * of named AdMob medium-rectangle banners; the interstitial helpers expect the networks to be
 * initialised and preloaded, as Plugins.Start does.
 */
using StartApp;
using admob;
using UnityEngine.Advertisements;
using Heyzap;
using UnityEngine;

namespace Ixrotor
{
public class Plugins_Initilization : MonoBehaviour
{
	//---------------------------Admob Interstitial-------------------
	 public static void Show_Admob_Interstitial()
	 {
		 if (Admob.Instance().isInterstitialReady())
		 {
			 Admob.Instance().showInterstitial();
			 // Reloading right after showing queues an interstitial for the next call; when none
			 // is ready, nothing is shown or loaded.
			 Admob.Instance().loadInterstitial();
		 }

	 }

	// -----------------------------Unity_Interstitial-------------
	public static void Show_Unity_Interstital()
	{

		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}

	//----------------------StartApp_Interstitial------------------

	public static void Show_StartApp_Interstitial()
	{
		// Unlike the AdMob helper, no readiness check runs here; a fresh ad is requested after
		// every show.
		StartAppWrapper.showAd();
		StartAppWrapper.loadAd();
	}

	// -------------------------HeyZap_Interstitial-----------
	public static void Show_HeyZap_Interstitial()
	{
		HZInterstitialAd.Show();
		HZInterstitialAd.Fetch();
	}

	//---------------------------------Admob Banner Large_Start Loading-------------
	public static void Show_Admob_Banner_Large_StartLoading()
	{
		// The names LS and LS1 are the keys Remove_Admob_Banner_Large_StartLoading passes to
		// removeBanner, so both places must change together.
		Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "LS");
		Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "LS1");
	}

	public static void Remove_Admob_Banner_Large_StartLoading()
	{
		Admob.Instance().removeBanner("LS");
		Admob.Instance().removeBanner("LS1");
	}

	//---------------------------------Admob Banner Large_Final Loading-------------
	public static void Show_Admob_Banner_Large_FinalLoading()
	{
		Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "LF");
		Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "LF1");
	}

	public static void Remove_Admob_Banner_Large_FinalLoading()
	{
		Admob.Instance().removeBanner("LF");
		Admob.Instance().removeBanner("LF1");
	}





}
}
