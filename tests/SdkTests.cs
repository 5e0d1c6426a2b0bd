using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using GoogleMobileAds.Api;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class SdkTests : GameTest
{
    /// <summary>Runs frames for half a second (a reply from the local server takes milliseconds); true if
    /// the condition came about.</summary>
    static bool Quiet(System.Func<bool> condition)
    {
        return Engine.RunUntil(condition, 0.5f);
    }

    /// <summary>The message window's prefab, with its dialog and wait panel hidden until shown.</summary>
    static void MessageWindow()
    {
        UIMessageWindow window = Prefab<UIMessageWindow>(UIRootManager.UIPATH);
        window.mDiaglogPanel.gameObject.SetActive(false);
        window.mWaitPanel.SetActive(false);
    }

    [Fact]
    public void JewelsAreCreditedOnlyForAPaidStorePurchase()
    {
        InitAppStart.Run();
        using (new LocalGameServer())
        {
            LogIn();
            UIShopPanel prefab = Prefab<UIShopPanel>("UI/MainUI/UIShopWindow");
            prefab.gameObject.AddComponent<UIPanel>();
            prefab.gameObject.AddComponent<UIScrollView>();
            UIShopPanel shop = GameObjectHelper.Create<UIShopPanel>(R.UI.MainUI.UIShopWindow);
            shop.C2S_GetGoodsData(eShopTagType.Tag_Jewel);
            UIShopItem jewels = shop.mJewelGrid.GetChildList().Select(t => t.GetComponent<UIShopItem>()).First(i => i != null);
            PlayerData data = PlayerDataManager.Instance.mPlayerData;
            int before = data.mJewel;

            // The store answers unpaid: nothing is sent, nothing credited, the wait panel closes.
            jewels.OnButtonClick();
            Assert.True(UIMessageWindow.Instance.mWaitPanel.activeSelf);
            Assert.False(Quiet(() => data.mJewel != before));
            Assert.False(UIMessageWindow.Instance.mWaitPanel.activeSelf);

            // Paid: the receipt goes to the server, whose total (with nothing from the refused one) reaches the player.
            GoogleIAB.payNextPurchase();
            jewels.OnButtonClick();
            RunUntil(() => data.mJewel != before);
            Assert.Equal(before + jewels.mData.mShopItem.Reward, data.mJewel);
            Assert.False(UIMessageWindow.Instance.mWaitPanel.activeSelf);
            // Analytics gets the product and the price that the shop shows.
            Assert.Contains(mLog, l => l.StartsWith("Umeng event Purchase") && l.Contains("productID=" + jewels.mData.mShopItem.ProductID)
                && l.Contains("amount=" + jewels.mData.mShopItem.Cost.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            // Started from InitApp without an Android device, the SDKs threw nothing.
            Assert.DoesNotContain(mLog, l => l.StartsWith("Exception") && l.Contains("SDKManager"));
        }
    }

    [Fact]
    public void OnlyAFinishedAdEarnsTheReward()
    {
        InitAppStart.Run();
        using (new LocalGameServer())
        {
            LogIn();
            PlayerData data = PlayerDataManager.Instance.mPlayerData;
            int before = data.mJewel;

            UnityAdsManager.Instance.ShowAd();
            Assert.True(Advertisement.FinishShow(ShowResult.Skipped));
            Assert.False(Quiet(() => data.mAdvertViewCount != 0));

            // The server gives 10 diamonds for the first ad watched.
            UnityAdsManager.Instance.ShowAd();
            Assert.True(Advertisement.FinishShow(ShowResult.Finished));
            RunUntil(() => data.mAdvertViewCount == 1);
            Assert.Equal(before + 10, data.mJewel);

            // A second one is refused by the server: its message is shown, no reward.
            UnityAdsManager.Instance.ShowAd();
            Assert.True(Advertisement.FinishShow(ShowResult.Finished));
            RunUntil(() => UIMessageWindow.Instance.mDiaglogPanel.gameObject.activeSelf);
            Assert.Equal(before + 10, data.mJewel);
        }
    }

    [Fact]
    public void VKAndFacebookLoginsEnterTheGameOnlyWhenAnsweredWithALogin()
    {
        InitAppStart.Run();
        using (new LocalGameServer())
        {
            PlayerDataManager.Instance.mUserID = string.Empty;
            MessageWindow();
            new GameObject().AddComponent<GlobalUIManager>();
            UIStartPanel start = new GameObject().AddComponent<UIStartPanel>();
            Engine.Step();

            // No VK app here answers the login. VK's answer comes to its listener object: a failed login
            // (empty) enters nothing, a login (the VK id) enters the game, which registers the player.
            start.EnterGame_VK();
            GameObject listener = GameObject.Find("VKSDKListener");
            listener.SendMessage("LoginHandle", string.Empty);
            Assert.False(Quiet(() => !string.IsNullOrEmpty(PlayerDataManager.Instance.mUserID)));
            listener.SendMessage("LoginHandle", "12345");
            RunUntil(() => !string.IsNullOrEmpty(PlayerDataManager.Instance.mUserID));

            // Facebook's sign-in answers the same way: cancelled enters nothing, a login enters the game again.
            PlayerDataManager.Instance.mUserID = string.Empty;
            start.EnterGame_FB();
            Assert.True(FB.AnswerLogIn(null));
            Assert.False(Quiet(() => !string.IsNullOrEmpty(PlayerDataManager.Instance.mUserID)));
            start.EnterGame_FB();
            Assert.True(FB.AnswerLogIn("67890"));
            RunUntil(() => !string.IsNullOrEmpty(PlayerDataManager.Instance.mUserID));
        }
    }

    [Fact]
    public void EveryThirdBattleResultShowsTheInterstitial()
    {
        StartGame();
        PlayerData data = PlayerDataManager.Instance.mPlayerData;
        System.Func<int> shown = () => mLog.Count(l => l.StartsWith("InterstitialAd") && l.EndsWith(": shown"));

        // Results outside a battle scene are not counted.
        AppContext.PendingOpenSceneID = -1;
        InterstitialAd.FillNextLoad();
        SDKManager.Instance.mGoogleAds.RequestInterstitial();
        Engine.Step();
        for (int i = 0; i < 3; i++) data.CheckShowAds();
        Assert.Equal(0, shown());

        AppContext.PendingOpenSceneID = SceneMetaDataManager.Instance.MetaDataMap.Keys.First();
        for (int battle = 1; battle <= 6; battle++)
        {
            InterstitialAd.FillNextLoad();
            SDKManager.Instance.mGoogleAds.RequestInterstitial();
            Engine.Step();
            data.CheckShowAds();
            Assert.Equal(battle / 3, shown());
        }
    }
}
