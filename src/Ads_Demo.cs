/*
 * Exposes four public instance methods, one per ad network, that each forward to the matching
 * static interstitial method on Ixrotor.Plugins_Initilization, so components holding this object
 * can trigger an ad.
 */
using Heyzap;
using StartApp;
using admob;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine;

public class Ads_Demo : MonoBehaviour
{
    public void ShowAdmobAdd()
    {
        Ixrotor.Plugins_Initilization.Show_Admob_Interstitial();
    }

    public void ShowUnityAdd()
    {
        Ixrotor.Plugins_Initilization.Show_Unity_Interstital();
    }

    public void ShowHeyzapAdd()
    {
        Ixrotor.Plugins_Initilization.Show_HeyZap_Interstitial();
    }

    public void ShowStartAppAdd()
    {
        Ixrotor.Plugins_Initilization.Show_StartApp_Interstitial();
    }
}
