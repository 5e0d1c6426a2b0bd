// Stand-in for the Google Mobile Ads Unity plugin (namespace GoogleMobileAds.Api): the request types
// named by src/GoogleMobileAds/Api/Def_GoogleAds.cs and the interstitial that src/GoogleAds.cs wraps.
// Plain: there is no ad network here, so a load answers the way a request without fill does (the
// failure event on the next frame) and nothing is shown, unless a test's own call
// InterstitialAd.FillNextLoad() has asked that the next load be filled; a filled ad shown is written to
// the log. AdPosition and the rest stay in Def_GoogleAds.cs.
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

        private static bool sFillNext;

        private readonly string mAdUnitId;
        private bool mDestroyed;
        private bool mLoaded;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId)
        {
            mAdUnitId = adUnitId;
        }

        /// <summary>Test hook: the next LoadAd is filled (once); every other load gets no fill.</summary>
        public static void FillNextLoad()
        {
            sFillNext = true;
        }

        /// <summary>The network answers later, on the main thread; with no ad to give it reports no fill.</summary>
        public void LoadAd(AdRequest request)
        {
            bool filled = sFillNext;
            sFillNext = false;
            Engine.Post(delegate
            {
                if (mDestroyed)
                {
                    return;
                }
                if (filled)
                {
                    mLoaded = true;
                    return;
                }
                EventHandler<AdFailedToLoadEventArgs> handler = OnAdFailedToLoad;
                if (handler != null)
                {
                    handler(this, new AdFailedToLoadEventArgs { Message = NoFillMessage });
                }
            });
        }

        public bool IsLoaded()
        {
            return mLoaded;
        }

        /// <summary>Shows the loaded ad, once; with none loaded there is nothing to show.</summary>
        public void Show()
        {
            if (!mLoaded)
            {
                Debug.Log("InterstitialAd " + mAdUnitId + ": no ad loaded, nothing shown");
                return;
            }
            mLoaded = false;
            Debug.Log("InterstitialAd " + mAdUnitId + ": shown");
        }

        public void Destroy()
        {
            mDestroyed = true;
        }
    }
}
