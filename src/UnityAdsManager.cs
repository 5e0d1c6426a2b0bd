using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Video ads for the daily ad reward: a video watched to the end asks the server for the reward
/// (Message_AdvertReward), whose reply refreshes the note.
/// </summary>
public class UnityAdsManager
{
    private static UnityAdsManager mInstance = new UnityAdsManager();
    public static UnityAdsManager Instance
    {
        get { return mInstance; }
    }

    /// <summary>
    /// True while today's ad reward is still to be had (no ad watched yet today).
    /// </summary>
    public bool mShowNote;

    public void ShowAd()
    {
        if (Advertisement.isShowing)
        {
            return;
        }
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(options);
    }

    /// <summary>
    /// Only a video watched to the end earns the reward; a skipped or failed one gives nothing.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        if (result != ShowResult.Finished)
        {
            Debug.Log("Advert not finished: " + result);
            return;
        }
        Net.Instance.Send(new Message_AdvertReward());
    }

    public void FreshNote()
    {
        mShowNote = PlayerDataManager.Instance.mPlayerData.mAdvertViewCount < 1;
    }
}
