/*
 * Keeps one persistent ad-setup object across scenes and, on Start, initialises AdMob, Unity Ads,
 * Heyzap and StartApp with inspector-set IDs, requesting interstitials from AdMob, Heyzap and
 * StartApp.
 */
using Heyzap;
using StartApp;
using admob;
using UnityEngine.Advertisements;
using UnityEngine;

public class Plugins : MonoBehaviour
{
    [SerializeField]
    public string Admob_ID;
    [SerializeField]
    public string Admob_Banner_ID;
    [SerializeField]
    public string Unity_ID;
    [SerializeField]
    public string Heyzap_ID;
    void Awake()
    {
        // An extra copy, such as one loaded with a later scene, destroys itself and skips
        // DontDestroyOnLoad, so the copy already persisted keeps running.
        if (FindObjectsOfType(typeof(Plugins)).Length > 1)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
    }
    void Start()
    {
        // initAdmob has to run before loadInterstitial can request an ad.
        Admob.Instance().initAdmob(Admob_Banner_ID, Admob_ID);
        Admob.Instance().loadInterstitial();
        Advertisement.Initialize(Unity_ID);
        HeyzapAds.Start(Heyzap_ID, HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();
        print("Admob id" + Admob_ID);
        print("Unity id" + Unity_ID);
        print("Heyzap id" + Heyzap_ID);
      StartAppWrapper.init();
        StartAppWrapper.loadAd();

    }
    void Update()
    {
        

    }
}
