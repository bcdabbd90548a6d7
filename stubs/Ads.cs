// Stand-ins of the ad SDKs (AdMob, Unity Ads, Heyzap, StartApp), not the SDKs: no network. Each keeps
// whether an ad is loaded (and AdMob which banners are up) and prints a line for each ad it shows.
using System;
using System.Collections.Generic;

namespace admob
{
    public enum AdSize { MediumRectangle }
    public enum AdPosition { TOP_RIGHT }

    public class Admob
    {
        internal static Admob instance;
        bool loaded;
        readonly HashSet<string> banners = new();

        public static Admob Instance() => instance ??= new Admob();
        public void initAdmob(string bannerId, string interstitialId) { }
        public void loadInterstitial() => loaded = true;
        public bool isInterstitialReady() => loaded;
        public void showInterstitial() { if (loaded) Console.WriteLine("AdMob shows an interstitial"); loaded = false; }
        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name) { if (banners.Add(name)) Console.WriteLine("AdMob shows banner " + name); }
        public void removeBanner(string name) { if (banners.Remove(name)) Console.WriteLine("AdMob removes banner " + name); }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static bool ready;
        /// <summary>
        /// Ready at once here; in Unity Ads IsReady stays false until an ad has been fetched.
        /// </summary>
        public static void Initialize(string gameId) => ready = true;
        public static bool IsReady() => ready;
        public static void Show() { if (ready) Console.WriteLine("Unity Ads shows an ad"); }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 1;
        public static void Start(string publisherId, int flags) { }
    }

    public static class HZInterstitialAd
    {
        internal static bool loaded;
        public static void Fetch() => loaded = true;
        public static void Show() { if (loaded) Console.WriteLine("Heyzap shows an interstitial"); loaded = false; }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        internal static bool loaded;
        public static void init() { }
        public static void loadAd() => loaded = true;
        public static void showAd() => Show("an ad");
        public static bool onBackPressed(string gameObjectName) => Show("its exit ad");

        static bool Show(string what)
        {
            if (!loaded) return false;
            Console.WriteLine("StartApp shows " + what);
            loaded = false;
            return true;
        }
    }
}
