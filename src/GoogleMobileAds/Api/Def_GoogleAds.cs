using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using System;


namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Explicit values pin each position's number, so reordering the members leaves them unchanged.
    /// </summary>
    public enum AdPosition
    {
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
    }

    public enum Gender
    {
        /// <summary>
        /// Unknown is 0 and is therefore the default.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2,
    }

    /// <summary>
    /// Represents the possible ways to resolve a purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase resolution fails.
        /// </summary>
        Failure,

        /// <summary>
        /// The purchase resolution succeeds.
        /// </summary>
        Success,

        /// <summary>
        /// The purchase is canceled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The product is invalid.
        /// </summary>
        InvalidProduct
    }

    /// <summary>
    /// Represents the default purchase handler interface.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when a purchase is completed successfully.
        /// </summary>
        /// <param name="result">
        /// Holds the purchase result after completion.
        /// </param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether the product is valid.
        /// </summary>
        /// <returns><c>true</c>, if valid purchase was checked, <c>false</c> otherwise.</returns>
        /// <param name="sku">Product identifier.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// Represents an in-app purchase result.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the identifier of the product.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase process.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// Represents a custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution.
        /// </summary>
        /// <param name="resolution">Resolution type for the processed purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Represents the custom in-app purchase processor interface.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in-app purchase.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}

namespace GoogleMobileAds.Common
{
    /// <summary> 
    /// This interface exposes all available callbacks for a banner ad. This is
    /// implemented by each platform.
    /// </summary> 
    /// @cond FORHIDE
    internal interface IBannerClient
    {
        /// <summary>
        /// Only OnAdFailedToLoad carries details, through AdFailedToLoadEventArgs. The other events
        /// pass plain EventArgs, and a handler added with += keeps receiving them until it is
        /// removed with -=.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<EventArgs> OnAdOpening;
        event EventHandler<EventArgs> OnAdClosed;
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates the banner view.
        /// </summary>
        /// <param name="adUnitId">The ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">The banner ad Position. Can also accept the android Gravity.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads a new banner ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
    /// @endcond
}
