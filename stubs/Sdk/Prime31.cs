// Stand-in for Prime31's Google Play billing plugin (namespace Prime31): GoogleIAB.purchaseProduct as
// src/UIShopPanel.cs calls it, and the GoogleIABManager events that carry the store's answer back
// (src/SDKManager.cs listens). Plain: there is no store here and nothing is paid. A purchase answers
// "not paid" (purchaseFailedEvent, user cancelled) on the next frame, unless a test's own call
// GoogleIAB.payNextPurchase() has asked that the next purchase be paid.
using System;
using UnityEngine;

namespace Prime31
{
    /// <summary>One paid purchase as the store reports it.</summary>
    public class GooglePurchase
    {
        public string productId { get; set; }
        public string orderId { get; set; }
        public string purchaseToken { get; set; }
        /// <summary>The store's receipt: the purchase as JSON (orderId, productId, purchaseTime, purchaseState, purchaseToken).</summary>
        public string originalJson { get; set; }
    }

    public static class GoogleIABManager
    {
        public static event Action<GooglePurchase> purchaseSucceededEvent;
        /// <summary>The error text of a purchase that was not paid.</summary>
        public static event Action<string> purchaseFailedEvent;

        internal static void OnPurchaseSucceeded(GooglePurchase purchase)
        {
            Action<GooglePurchase> handler = purchaseSucceededEvent;
            if (handler != null)
            {
                handler(purchase);
            }
        }

        internal static void OnPurchaseFailed(string error)
        {
            Action<string> handler = purchaseFailedEvent;
            if (handler != null)
            {
                handler(error);
            }
        }
    }

    public static class GoogleIAB
    {
        private const string UserCancelled = "User cancelled (response 1)";

        private static bool sPayNext;

        /// <summary>Test hook: the next purchaseProduct call is paid (once); every other purchase is not.</summary>
        public static void payNextPurchase()
        {
            sPayNext = true;
        }

        /// <summary>Starts a purchase; the answer comes through GoogleIABManager on the next frame.</summary>
        public static void purchaseProduct(string sku)
        {
            bool paid = sPayNext;
            sPayNext = false;
            Engine.Post(delegate
            {
                if (!paid)
                {
                    GoogleIABManager.OnPurchaseFailed(UserCancelled);
                    return;
                }
                GooglePurchase purchase = new GooglePurchase();
                purchase.productId = sku;
                purchase.orderId = Guid.NewGuid().ToString("N");
                purchase.purchaseToken = Guid.NewGuid().ToString("N");
                LitJson.JsonData json = new LitJson.JsonData();
                json["orderId"] = purchase.orderId;
                json["productId"] = purchase.productId;
                json["purchaseTime"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                json["purchaseState"] = 0;
                json["purchaseToken"] = purchase.purchaseToken;
                purchase.originalJson = json.ToJson();
                GoogleIABManager.OnPurchaseSucceeded(purchase);
            });
        }
    }
}
