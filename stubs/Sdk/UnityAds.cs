// Stand-in for the Unity Ads plugin (namespace UnityEngine.Advertisements), the video ads that
// src/UnityAdsManager.cs shows. Plain: no real ad plays. A shown ad stays open until the caller ends it
// with Advertisement.FinishShow(result), which hands the result to the show's callback, as the player
// does when the viewer finishes, skips or the video fails.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed = 0,
        Skipped = 1,
        Finished = 2,
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        private static ShowOptions sShowing;

        /// <summary>True while a shown ad has not ended.</summary>
        public static bool isShowing
        {
            get { return sShowing != null; }
        }

        public static void Show(ShowOptions showOptions)
        {
            if (sShowing != null)
            {
                Debug.LogWarning("Advertisement: an ad is already showing");
                return;
            }
            sShowing = showOptions ?? new ShowOptions();
        }

        /// <summary>Ends the ad on screen with the given result (the test's own call). False when none is showing.</summary>
        public static bool FinishShow(ShowResult result)
        {
            ShowOptions options = sShowing;
            if (options == null)
            {
                return false;
            }
            sShowing = null;
            if (options.resultCallback != null)
            {
                options.resultCallback(result);
            }
            return true;
        }
    }
}
