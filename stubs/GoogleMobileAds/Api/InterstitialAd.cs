// Stands in for the Mobile Ads interstitial: no ad service, a request loads at once and showing prints the unit.
using System;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        // As the plugin's iOS client does, the request becomes the native one first.
        public void LoadAd(AdRequest request)
        {
            iOS.Utils.BuildAdRequest(request);
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        // A shown interstitial is spent.
        public void Show()
        {
            Console.WriteLine("Interstitial " + adUnitId + " shown");
            loaded = false;
        }
    }
}
