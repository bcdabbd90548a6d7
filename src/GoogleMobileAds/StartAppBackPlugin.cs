/*
 * Declares an event-args type with a settable Message, and a MonoBehaviour that preloads a
 * StartApp ad on Start and routes the Escape key through StartAppWrapper.
 */
using StartApp;
using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds
{
    namespace Api
    {
        public class AdFailedToLoadEventArgs : System.EventArgs
        {
            public AdFailedToLoadEventArgs()
            {
            }

            public string Message { get; set; }
        }
    }
}
public class StartAppBackPlugin : MonoBehaviour
{
    void Start()
    {
        StartAppWrapper.loadAd();
    }


    void Update()
    {
        // The app quits only when onBackPressed returns false for this GameObject's name.
        if (Input.GetKeyUp(KeyCode.Escape))
            if (!StartAppWrapper.onBackPressed(gameObject.name))
                exit();
    }

    void exit()
    {
        Application.Quit();
    }
}
