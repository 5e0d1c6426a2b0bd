// Stand-in for the Google Mobile Ads Unity plugin (namespace GoogleMobileAds.Api): the request types
// named by src/GoogleMobileAds/Api/Def_GoogleAds.cs and the interstitial that src/GoogleAds.cs wraps.
// Plain: there is no ad network here, so a load answers the way a request without fill does (the
// failure event on the next frame) and nothing is ever shown. AdPosition and the rest stay in Def_GoogleAds.cs.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>Size of a banner; named by the banner client interface, no member is read.</summary>
    public class AdSize
    {
    }

    /// <summary>What a load asks for; made only through its Builder.</summary>
    public class AdRequest
    {
        private AdRequest()
        {
        }

        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    /// <summary>A full-screen ad for one ad unit: loaded once, shown once.</summary>
    public class InterstitialAd
    {
        private const string NoFillMessage = "No fill";

        private readonly string mAdUnitId;
        private bool mDestroyed;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId)
        {
            mAdUnitId = adUnitId;
        }

        /// <summary>The network answers later, on the main thread; with no ad to give it reports no fill.</summary>
        public void LoadAd(AdRequest request)
        {
            Engine.Post(delegate
            {
                if (mDestroyed)
                {
                    return;
                }
                EventHandler<AdFailedToLoadEventArgs> handler = OnAdFailedToLoad;
                if (handler != null)
                {
                    handler(this, new AdFailedToLoadEventArgs { Message = NoFillMessage });
                }
            });
        }

        /// <summary>No load ever succeeds here.</summary>
        public bool IsLoaded()
        {
            return false;
        }

        /// <summary>Shows the loaded ad; with none loaded there is nothing to show.</summary>
        public void Show()
        {
            if (!IsLoaded())
            {
                Debug.Log("InterstitialAd " + mAdUnitId + ": no ad loaded, nothing shown");
            }
        }

        public void Destroy()
        {
            mDestroyed = true;
        }
    }
}
