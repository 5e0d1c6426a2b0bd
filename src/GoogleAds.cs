using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The interstitial ad of SDKManager.mGoogleAds: the battle asks for one when it starts, and
/// PlayerData shows it after every third battle result.
/// </summary>
public class GoogleAds
{
    /// <summary>
    /// The code names no ad unit; the id is part of the release set-up.
    /// </summary>
    private const string INTERSTITIAL_UNIT_ID = "";

    private InterstitialAd mInterstitial;

    /// <summary>
    /// An interstitial is shown only once, so every request loads a fresh one in place of the last.
    /// </summary>
    public void RequestInterstitial()
    {
        if (mInterstitial != null)
        {
            mInterstitial.Destroy();
        }
        mInterstitial = new InterstitialAd(INTERSTITIAL_UNIT_ID);
        mInterstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        mInterstitial.LoadAd(new AdRequest.Builder().Build());
    }

    /// <summary>
    /// Shows the interstitial only when one has loaded; otherwise the player goes on without an ad.
    /// </summary>
    public void ShowInterstitial()
    {
        if (mInterstitial != null && mInterstitial.IsLoaded())
        {
            mInterstitial.Show();
        }
    }

    private void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("Interstitial failed to load: " + args.Message);
    }
}
