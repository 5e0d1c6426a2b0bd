using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The jobs that talk to the game server, each against the server stand-in, through the
/// screens' and the player data's own calls.</summary>
public class NetJobTests : GameTest
{
    readonly List<string> mExceptions = new List<string>();

    public NetJobTests()
    {
        Application.logMessageReceived += OnLog;
    }

    public override void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        base.Dispose();
    }

    void OnLog(string message, string stack, LogType type)
    {
        if (type == LogType.Exception) mExceptions.Add(message + "\n" + stack);
    }

    /// <summary>A new player registers and logs in through the start screen (after StartGame, which
    /// points the net client at the url table); the level scene is loaded and the shop list has come.</summary>
    static PlayerData LogIn()
    {
        PlayerDataManager.Instance.mUserID = null;
        PlayerDataManager.Instance.mPlayerData = new PlayerData();
        Prefab<UIMessageWindow>(UIRootManager.UIPATH);
        new GameObject().AddComponent<GlobalUIManager>();
        new GameObject().AddComponent<UIStartPanel>().Regist();
        RunUntil(() => PlayerDataManager.Instance.mPlayerData.mShopResult.HasValue
            && SceneManager.GetActiveScene().name == "LevelScene");
        return PlayerDataManager.Instance.mPlayerData;
    }

    /// <summary>The level screen the other screens open from and refresh. Its own start (the level map,
    /// the guide, another job's) is left out: the component stays disabled and its map panels inactive.</summary>
    static UILevelPanel LevelScreen()
    {
        UILevelPanel prefab = Prefab<UILevelPanel>("UI/MainUI/UILevelPanel");
        prefab.enabled = false;
        prefab.mSmallLevelDetail.gameObject.SetActive(false);
        prefab.mBigLevelDetail.gameObject.SetActive(false);
        prefab.mBigLevelPanel.gameObject.SetActive(false);
        return Object.Instantiate(prefab);
    }

    /// <summary>As in the screens' prefabs, a list sits in a clipped scroll view.</summary>
    static void InScrollView(UIGrid grid)
    {
        var view = new GameObject(grid.name + "View");
        view.transform.SetParent(grid.transform.parent, false);
        view.AddComponent<UIPanel>();
        view.AddComponent<UIScrollView>();
        grid.transform.SetParent(view.transform, false);
    }

    /// <summary>Runs frames until the game clock has moved on by the seconds given.</summary>
    static void RunGameTime(float seconds)
    {
        float end = Time.time + seconds;
        while (Time.time < end)
        {
            Engine.Step();
        }
    }

    static UIMessageWindow Dialog
    {
        get { return UIMessageWindow.Instance; }
    }

    /// <summary>The shop screen as its prefab holds it, opened from the level screen on a tab.</summary>
    static UIShopPanel OpenShop(UILevelPanel level)
    {
        UIShopPanel prefab = Prefab<UIShopPanel>("UI/MainUI/UIShopWindow");
        foreach (UIGrid grid in new[] { prefab.mJewelGrid, prefab.mCoinGrid, prefab.mGiftGrid, prefab.mPropGrid, prefab.mRoleGrid })
        {
            InScrollView(grid);
        }
        prefab.mShopItem.mButton.gameObject.AddComponent<BoxCollider>();
        level.OpenGoldPanel();
        return UIShopPanel.Instance;
    }

    static UIShopItem ShopItem(UIGrid grid, int templateID)
    {
        return grid.GetComponentsInChildren<UIShopItem>().Single(i => i.mData.mShopItem.TemplateID == templateID);
    }

    [Fact]
    public void ShopListsTheServersGoodsAndBuysThemAtTheTablesPrices()
    {
        StartGame();
        using (new LocalGameServer())
        {
            PlayerData data = LogIn();
            UIShopPanel shop = OpenShop(LevelScreen());
            Assert.Equal(data.mShopResult.Value.mShopList.Count, new[] { shop.mJewelGrid, shop.mCoinGrid, shop.mPropGrid, shop.mRoleGrid }
                .Sum(g => g.GetComponentsInChildren<UIShopItem>().Length));

            // The gold tab lists the server's gold offer (shop row 2: diamonds for gold).
            ShopMetaData goldRow = ShopMetaDataManager.Instance.GetMetaData(2);
            UIShopItem gold = ShopItem(shop.mCoinGrid, goldRow.mID);
            Assert.Equal(goldRow.mPrice.ToString(), gold.mPrice.text);
            Assert.Equal(goldRow.mNumber.ToString(), gold.mNum.text);
            int goldBefore = data.mGold, jewelBefore = data.mJewel;
            gold.OnButtonClick();
            Dialog.OnSureBtnClick();
            RunUntil(() => data.mJewel != jewelBefore);
            Assert.Equal(jewelBefore - (int)goldRow.mPrice, data.mJewel);
            Assert.Equal(goldBefore + goldRow.mNumber, data.mGold);
            Assert.Equal(data.mGold.ToString(), shop.mGold.text);

            // A prop (shop row 3) is paid in gold and its item counted.
            ShopMetaData propRow = ShopMetaDataManager.Instance.GetMetaData(3);
            shop.OnTagProp();
            goldBefore = data.mGold;
            int countBefore = data.GetGoodsCount(propRow.mItemID);
            ShopItem(shop.mPropGrid, propRow.mID).OnButtonClick();
            Dialog.OnSureBtnClick();
            RunUntil(() => data.mGold != goldBefore);
            Assert.Equal(goldBefore - (int)propRow.mPrice, data.mGold);
            Assert.Equal(countBefore + propRow.mNumber, data.GetGoodsCount(propRow.mItemID));
        }
        Assert.Empty(mExceptions);
    }

    [Fact]
    public void GiftCodeCreditsWhatTheServerGivesOnce()
    {
        StartGame();
        using (new LocalGameServer())
        {
            PlayerData data = LogIn();
            UIShopPanel shop = OpenShop(LevelScreen());
            shop.OnTagGift();
            int goldBefore = data.mGold, itemBefore = data.GetGoodsCount(1);
            shop.mGiftCode.value = "GIFT";                 // the server's code: 100 gold and one item 1
            shop.C2S_Gift();
            RunUntil(() => shop.mOutGiftObj.activeSelf);
            Assert.Equal(2, shop.mGiftGrid.GetComponentsInChildren<UIGiftItem>().Length);
            Assert.Equal(goldBefore + 100, data.mGold);
            Assert.Equal(itemBefore + 1, data.GetGoodsCount(1));

            // The same code again is refused: the server's code is shown and nothing is credited.
            shop.OnTagGift();
            shop.mGiftCode.value = "GIFT";
            shop.C2S_Gift();
            RunUntil(() => Dialog.mDiaglogPanel.gameObject.activeSelf);
            Assert.Equal("LoginError : 1", Dialog.mContent.text);
            Assert.False(shop.mOutGiftObj.activeSelf);
            Assert.Equal(goldBefore + 100, data.mGold);
        }
        Assert.Empty(mExceptions);
    }

    [Fact]
    public void StaminaComesBackOneIntervalAtATimeUpToTheTop()
    {
        StartGame();
        PlayerData data;
        using (new LocalGameServer())
        {
            data = LogIn();
        }
        VitalityMetaData rule = VitalityMetaDataManager.Instance.GetMetaData(1);
        Assert.Equal(rule.mMaxVitality, data.mVitality);
        data.mVitality = rule.mMaxVitality - 2 * rule.mIntervalNum;     // as a battle's result leaves it
        Time.timeScale = 30f;

        RunGameTime(rule.mIntervalTime - 5);
        Assert.Equal(rule.mMaxVitality - 2 * rule.mIntervalNum, data.mVitality);
        RunGameTime(10);
        Assert.Equal(rule.mMaxVitality - rule.mIntervalNum, data.mVitality);
        RunGameTime(rule.mIntervalTime);
        Assert.Equal(rule.mMaxVitality, data.mVitality);
        RunGameTime(2 * rule.mIntervalTime);
        Assert.Equal(rule.mMaxVitality, data.mVitality);
        Assert.Equal("00:00", GlobalUIManager.Instance.mCountDown);
        Assert.Empty(mExceptions);
    }

    [Fact]
    public void BuyingStaminaPaysTheServersRisingPrice()
    {
        StartGame();
        using (new LocalGameServer())
        {
            PlayerData data = LogIn();
            UILevelPanel level = LevelScreen();
            VitalityMetaData rule = VitalityMetaDataManager.Instance.GetMetaData(1);
            int jewel = data.mJewel, power = data.mVitality;
            for (int bought = 0; bought < 2; bought++)
            {
                level.OpenVitalityPanel();
                int price = rule.mCostNumber + rule.mCostIncrease * bought;
                Assert.StartsWith("Pay " + price + " ", Dialog.mContent.text);
                Dialog.OnSureBtnClick();
                RunUntil(() => data.mBuyVitalityTimes == bought + 1);
                jewel -= price;
                power += rule.mGetVitalityNum;
                Assert.Equal(jewel, data.mJewel);
                Assert.Equal(power, data.mVitality);
                Assert.Equal(power + " / " + GameConfig.MAX_VITALITY, level.mVitalityLab.text);
            }
        }
        Assert.Empty(mExceptions);
    }
}
