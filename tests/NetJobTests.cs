using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The jobs that talk to the game server, each against the server stand-in, through the
/// screens' and the player data's own calls.</summary>
public class NetJobTests : GameTest
{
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

    /// <summary>Widgets a prefab holds in a list: count new children of the parent, each with a T.</summary>
    static List<T> Children<T>(Component parent, int count) where T : Component
    {
        var list = new List<T>();
        for (int i = 0; i < count; i++)
        {
            var child = new GameObject(typeof(T).Name + i);
            child.transform.SetParent(parent.transform, false);
            list.Add(child.AddComponent<T>());
        }
        return list;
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

            // The level detail the shop covered is shown again on closing; one that was hidden stays hidden.
            GameObject detail = UILevelPanel.Instance.mSmallLevelDetail.gameObject;
            shop.HidePanel();
            detail.SetActive(true);
            UILevelPanel.Instance.OpenGoldPanel();
            Assert.False(detail.activeSelf);
            shop.HidePanel();
            Assert.True(detail.activeSelf);
            detail.SetActive(false);
            UILevelPanel.Instance.OpenGoldPanel();
            shop.HidePanel();
            Assert.False(detail.activeSelf);
        }
        Assert.Empty(Exceptions);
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
        Assert.Empty(Exceptions);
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
        Assert.Empty(Exceptions);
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
        Assert.Empty(Exceptions);
    }

    /// <summary>The role screen as its prefab holds it, opened from the level screen; it asks the server
    /// for the gun list and shows the first marine.</summary>
    static UIRoleUpgradePanel OpenRoleScreen(UILevelPanel level)
    {
        UIRoleUpgradePanel prefab = Prefab<UIRoleUpgradePanel>("UI/MainUI/UIRoleUpgradePanel");
        prefab.mPropList = Children<UISprite>(prefab, 2);
        prefab.mItemPrefab.mBack.gameObject.AddComponent<UIButton>();
        prefab.mGunItem.mPropList = Children<UISprite>(prefab.mGunItem, 2);
        prefab.mGunItem.mBtnList = Children<UIButton>(prefab.mGunItem, 3).Select(b => b.gameObject).ToList();
        prefab.mGunItem.mBtnList[1].AddComponent<BoxCollider>();
        Prefab<UIPlayerLvUpPanel>(UIPlayerLvUpPanel.LEVEL_UP_PANEL_PATH);
        level.OpenRoleUpgradePanel();
        RunUntil(() => UIRoleUpgradePanel.Instance.mGunGrid.transform.childCount > 0);
        return UIRoleUpgradePanel.Instance;
    }

    static UIGunInfoItem GunItem(UIRoleUpgradePanel screen, int gunID)
    {
        return screen.mGunGrid.GetComponentsInChildren<UIGunInfoItem>().Single(g => g.mData.mID == gunID);
    }

    [Fact]
    public void GunsAreUpgradedBoughtAndEquippedAsTheServerKeepsThem()
    {
        StartGame();
        using (new LocalGameServer())
        {
            PlayerData data = LogIn();
            UIRoleUpgradePanel screen = OpenRoleScreen(LevelScreen());
            int marine = data.mSoldiers[0].mID;
            int gun = data.GetSoldier(marine).mEquipGunID;
            Assert.Equal(1, data.GetGunData(gun).Value.mLevel);

            // Upgrade the marine's gun: the next level's price is paid.
            int gold = data.mGold;
            screen.OnUpgrade();
            RunUntil(() => data.GetGunData(gun).Value.mLevel == 2);
            gold -= GunsDetailMetaDataManager.Instance.GetMetaData(gun, 2).mPrice;
            Assert.Equal(gold, data.mGold);
            Assert.Equal("2", screen.mLevel.text);

            // That opens the marine's other gun to buy (the gun shop row's price); bought, he holds it.
            GunsDetailMetaData other = MarineMetaDataManager.Instance.mGunInfoDic[marine].Single(g => g.mID != gun);
            screen.OnBuyGun(GunItem(screen, other.mID));
            RunUntil(() => data.GetGunData(other.mID).HasValue);
            gold -= (int)ShopMetaDataManager.Instance.GetShopDataByOriginID(other.mID).mPrice;
            Assert.Equal(gold, data.mGold);
            Assert.Equal(other.mID, data.GetSoldier(marine).mEquipGunID);

            // He takes the first gun back.
            screen.OnEquipGun(GunItem(screen, gun));
            RunUntil(() => data.GetSoldier(marine).mEquipGunID == gun);

            // The server kept it all: the next login brings the same.
            data.mGold = -1;
            UIStartPanel.Login(UIStartPanel.Passport, UIStartPanel.Password, Define.RETAILID);
            RunUntil(() => data.mGold >= 0);
            Assert.Equal(gold, data.mGold);
            Assert.Equal(2, data.GetGunData(gun).Value.mLevel);
            Assert.Equal(1, data.GetGunData(other.mID).Value.mLevel);
            Assert.Equal(gun, data.GetSoldier(marine).mEquipGunID);
        }
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void AMarineBoughtInTheShopHasHisDefaultGunToUpgrade()
    {
        StartGame();
        using (new LocalGameServer())
        {
            PlayerData data = LogIn();
            UILevelPanel level = LevelScreen();
            UIShopPanel shop = OpenShop(level);
            Prefab<UINewRolePanel>(UINewRolePanel.PATH2);
            ShopMetaData row = ShopMetaDataManager.Instance.GetMetaData(5);   // a marine for diamonds
            ShopItem(shop.mRoleGrid, row.mID).OnButtonClick();
            Dialog.OnSureBtnClick();
            RunUntil(() => data.CheckRoleLockByID(row.mItemID));
            int gun = MarineMetaDataManager.Instance.GetMetaData(row.mItemID).mDefaultEquipGun;
            Assert.Equal(gun, data.GetSoldier(row.mItemID).mEquipGunID);

            // On the role screen his gun is upgraded for the next level's price.
            UIRoleUpgradePanel screen = OpenRoleScreen(level);
            screen.OnChecked(screen.mGrid.GetComponentsInChildren<UIRoleHeadItem>().Single(h => h.mData.mID == row.mItemID));
            int gold = data.mGold;
            screen.OnUpgrade();
            RunUntil(() => data.GetGunData(gun).HasValue && data.GetGunData(gun).Value.mLevel == 2);
            Assert.Equal("2", screen.mLevel.text);
            Assert.Equal(gold - GunsDetailMetaDataManager.Instance.GetMetaData(gun, 2).mPrice, data.mGold);
            Assert.Equal(data.mGold.ToString(), screen.mGold.text);
        }
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void WallIsUpgradedForTheTablesCostWhileTheGoldLastsAndTheServerKeepsIt()
    {
        StartGame();
        using (new LocalGameServer())
        {
            PlayerData data = LogIn();
            Prefab<UIEquipUpgradePanel>(UIEquipUpgradePanel.EQUIP_UPGRADE_PANEL_PATH);
            LevelScreen().OpenEquipUpgradePanel();
            UIEquipUpgradePanel screen = UIEquipUpgradePanel.Instance;
            EquipInfo wall = data.GetEquipment(EquipMetaData.eEquipType.WALL);
            Assert.Equal(1, wall.mLevel);
            Assert.Equal(1, data.GetEquipment(EquipMetaData.eEquipType.DOOR).mLevel);

            // A new player's 1000 gold pays levels 2 to 4 (200, 300, 400), each at the next level's cost.
            int gold = data.mGold;
            for (int lv = 2; lv <= 5; lv++)
            {
                EquipMetaData next = EquipMetaDataManager.Instance.GetMetaData(EquipMetaData.eEquipType.WALL, lv);
                screen.OnWallUpGrade();
                Assert.StartsWith("Upgrade for " + next.mCost + " ", Dialog.mContent.text);
                Dialog.OnSureBtnClick();
                if (lv == 5) break;                                     // past the 100 gold left
                RunUntil(() => wall.mLevel == lv);
                gold -= next.mCost;
                Assert.Equal(gold, data.mGold);
                Assert.Equal(gold.ToString(), screen.mMoney.text);
            }

            // Level 5 is past the gold left: the server refuses and the too-little-gold dialog shows.
            RunUntil(() => Dialog.mDiaglogPanel.gameObject.activeSelf);
            Assert.Equal(string.Format(LocalizationHelper.GetValue("DialogText02"), LocalizationHelper.GetValue("ID_Gold")), Dialog.mContent.text);
            Assert.Equal(4, wall.mLevel);
            Assert.Equal(gold, data.mGold);

            // The next login brings the same.
            data.mGold = -1;
            UIStartPanel.Login(UIStartPanel.Passport, UIStartPanel.Password, Define.RETAILID);
            RunUntil(() => data.mGold >= 0);
            Assert.Equal(gold, data.mGold);
            Assert.Equal(4, data.GetEquipment(EquipMetaData.eEquipType.WALL).mLevel);
            Assert.Equal(1, data.GetEquipment(EquipMetaData.eEquipType.DOOR).mLevel);
        }
        Assert.Empty(Exceptions);
    }

    /// <summary>The skill screen as its prefab holds it, opened from the level screen.</summary>
    static UISkillUpgradePanel OpenSkillScreen(UILevelPanel level)
    {
        UISkillUpgradePanel prefab = Prefab<UISkillUpgradePanel>(UISkillUpgradePanel.SKILL_UPGRADE_PANEL_PATH);
        prefab.mSkillItem.gameObject.AddComponent<BoxCollider>();
        prefab.mSkillItem.mIcon.gameObject.AddComponent<UIButton>();
        prefab.mSkillItem.mIcon.gameObject.AddComponent<DragSkillItem>();
        level.OpenSkillUpgradePanel();
        return UISkillUpgradePanel.Instance;
    }

    [Fact]
    public void SkillsAreUpgradedAndSlotsUnlockedForTheServersPrice()
    {
        StartGame();
        using (new LocalGameServer())
        {
            PlayerData data = LogIn();
            UILevelPanel level = LevelScreen();
            UILevelRoleItem role = Prefab<UILevelRoleItem>("Test/UILevelRoleItem");
            foreach (int soldier in data.mSoldierSlots) Object.Instantiate(role, level.mSmallLevelDetail.mRoleGrid.transform);
            level.mSmallLevelDetail.gameObject.SetActive(true);
            UISkillUpgradePanel screen = OpenSkillScreen(level);
            Assert.False(level.mSmallLevelDetail.gameObject.activeSelf);
            int skill = data.mHaveSkills[0].mID;

            // Upgrade the owned skill: the next level's cost is paid.
            int gold = data.mGold;
            screen.OnUpgradeClick();
            screen.OnUpGradeButton();
            RunUntil(() => data.GetSkillLevel(skill) == 2);
            gold -= SkillConfigDataManager.Instance.GetMetaData(skill, 2).mConsumption;
            Assert.Equal(gold, data.mGold);

            // The next locked slot opens at its chariot level only.
            int slot = data.LockSkillSlot();
            SkillDeblockingData unlock = SkillDeblockingDataManager.Instance.GetSkillDeblockingBySlot(slot);
            UISkillItem slotItem = screen.mMySkillGrid.transform.GetChild(slot).GetComponent<UISkillItem>();
            Assert.True(data.mChariotLevel < unlock.mLevel);
            EventDelegate.Execute(slotItem.mLockButton.onClick);
            Assert.Equal("Unlocks at chariot level " + unlock.mLevel + ".", Dialog.mContent.text);
            Assert.True(data.IsSkillSlotLocked(slot));

            data.mChariotLevel = unlock.mLevel;                            // as battles bring it
            EventDelegate.Execute(slotItem.mLockButton.onClick);
            Dialog.OnSureBtnClick();
            RunUntil(() => !data.IsSkillSlotLocked(slot));
            Assert.Equal(gold - unlock.mMoney, data.mGold);
            Assert.Equal(0, data.mSkillSlots[slot]);

            // Back from the upgrade detail and closed, the screen shows the level detail it covered again.
            screen.OnButtonBack();
            screen.HidePanel();
            Assert.True(level.mSmallLevelDetail.gameObject.activeSelf);
        }
        Assert.Empty(Exceptions);
    }

    /// <summary>The mail screen as its prefab holds it, opened from the level screen.</summary>
    static UIMailPanel OpenMailScreen(UILevelPanel level)
    {
        UIMailPanel prefab = Prefab<UIMailPanel>(UIMailPanel.PLAYER_UPGRADE_PANEL_PATH);
        prefab.mIconScrollView.gameObject.AddComponent<UIPanel>();
        level.OpenMailPanel();
        return UIMailPanel.Instance;
    }

    [Fact]
    public void MailsAreListedWithTemplateTextAndEachAttachmentTakenOnce()
    {
        StartGame();
        using (new LocalGameServer())
        {
            PlayerData data = LogIn();
            UILevelPanel level = LevelScreen();
            GlobalUIManager.Instance.C2S_MailInfo();                     // as the level screen asks on start
            RunUntil(() => data.mMailInfoList.Count > 0);
            Assert.True(level.mMailNote.activeSelf);

            // The welcome mail has its own text and 100 gold; the second names a template (EmailMetaData
            // row 3) for its text and brings 10 diamonds.
            UIMailPanel screen = OpenMailScreen(level);
            Assert.Equal(data.mMailInfoList, screen.mMailGrid.GetComponentsInChildren<UIMailItem>().Select(m => m.mData));
            MailMetaData template = MailMetaDataManager.Instance.GetMetaData(3);
            Assert.Equal(new[] { "A gift to start with.", template.mContent }, data.mMailInfoList.Select(m => m.mContent));
            Assert.Equal(template.mTitle, data.mMailInfoList[1].mTitle);
            Assert.Equal(new[] { 81100301, 81100401 }, data.mMailInfoList.Select(m => Assert.Single(m.mItem).mID));

            int gold = data.mGold, jewel = data.mJewel;
            foreach (MailData attached in data.mMailInfoList.ToArray())
            {
                screen.OnClickEvent(screen.mMailGrid.GetComponentsInChildren<UIMailItem>().Single(m => m.mData == attached));
                Assert.Equal(attached.mContent, screen.mContent.text);
                screen.C2S_GetReward();
                RunUntil(() => !data.mMailInfoList.Contains(attached));
                if (attached.mItem[0].mID == 81100301) gold += attached.mItem[0].mNum;
                else jewel += attached.mItem[0].mNum;
                Assert.Equal(gold, data.mGold);
                Assert.Equal(jewel, data.mJewel);
            }

            // Asked again, the server has no mail left to give (the reply's handler hides the wait panel).
            UIMessage.ShowWaitPanel();
            GlobalUIManager.Instance.C2S_MailInfo();
            RunUntil(() => !Dialog.mWaitPanel.activeSelf);
            Assert.Empty(data.mMailInfoList);
            Assert.False(level.mMailNote.activeSelf);
            Assert.Equal(gold, data.mGold);
            Assert.Equal(jewel, data.mJewel);
        }
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void GuideStepsRunToTheRecordStepWhichTheServerKeeps()
    {
        StartGame();
        using (new LocalGameServer())
        {
            PlayerData data = LogIn();
            Assert.Equal(0, data.mNewbieGuideID);
            UIGuidePanel prefab = Prefab<UIGuidePanel>("UI/MainUI/UIGuidePanel");
            prefab.mBack.AddComponent<BoxCollider>();
            prefab.mBack.AddComponent<UIEventTrigger>();
            prefab.mBack.AddComponent<MeshRenderer>();
            prefab.mMask.AddComponent<BoxCollider>();
            prefab.mTips.SetActive(false);

            // The battle guide (guide 1) done, the screens' guide (guide 2) comes next.
            data.mNewbieGuideID = 1;
            GuideManager.Instance.Init();                                 // as GlobalUIManager starts it
            GuideManager.Instance.CheckGuideStart();                      // as the level screen does
            GuideMetaData guide = GuideMetaDataManager.Instance.GetMetaData(2);
            int step = guide.mStartGuideID;
            UIMessage.ShowWaitPanel();
            while (step != -1)
            {
                GuideStepMetaData stepData = GuideStepMetaDataManager.Instance.GetMetaData(step);
                UIGuidePanel panel = null;
                RunUntil(() => (panel = Object.FindObjectOfType<UIGuidePanel>()) != null && panel.mTips.activeSelf);
                Assert.Equal(stepData.mTipsContent, panel.mTipsContent.text);
                EventDelegate.Execute(panel.mBack.GetComponent<UIEventTrigger>().onClick);   // a click on the backdrop
                Assert.False(panel.mTips.activeSelf);
                step = stepData.mNextID;
            }
            Assert.False(GuideManager.Instance.mIsInGuide);
            Assert.Equal(guide.mID, data.mNewbieGuideID);

            // The record step went to the server, before the mail list the guide's end asks for (its
            // reply hides the wait panel): the next login brings it.
            RunUntil(() => !Dialog.mWaitPanel.activeSelf);
            data.mNewbieGuideID = -1;
            UIStartPanel.Login(UIStartPanel.Passport, UIStartPanel.Password, Define.RETAILID);
            RunUntil(() => data.mNewbieGuideID != -1);
            Assert.Equal(guide.mID, data.mNewbieGuideID);
        }
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void ASendWithNoServerStopsTheGameWithADialogAndTheNetworkScreenResends()
    {
        StartGame();
        Net.NetError original = Net.Instance.NetErrorCallback;
        new GameObject().AddComponent<InitApp>();                         // its Awake hands Net the error callback
        UIMessageWindow prefab = Prefab<UIMessageWindow>(UIRootManager.UIPATH);
        prefab.mDiaglogPanel.gameObject.SetActive(false);
        prefab.mWaitPanel.SetActive(false);
        var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        probe.Start();
        NetWriter.SetUrl("http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/");
        probe.Stop();                                                     // nothing listens there now

        var errors = new List<(Net.eNetError, int)>();
        Net.NetError game = Net.Instance.NetErrorCallback;
        Net.Instance.NetErrorCallback = (type, actionId, message) =>
        {
            errors.Add((type, actionId));
            game(type, actionId, message);
        };
        try
        {
            var result = new Message_BattleResult { mCheckPointID = 60000001, mHP = 1f };
            Net.Instance.Send(result);                                    // as BattleScene sends a battle's result
            RunUntil(() => errors.Count == 1);
            Assert.Equal((Net.eNetError.eConnectFailed, (int)ActionType.BattleResult), errors[0]);
            Assert.True(Dialog.mDiaglogPanel.gameObject.activeSelf);
            Assert.Equal(LocalizationHelper.GetValue("201800"), Dialog.mContent.text);
            Assert.Equal(0f, Time.timeScale);

            // The network screen, made as UIBattleScene.ShowNetWorkPanel makes it, sends the same result again.
            Prefab<UINetWorkPanel>(UINetWorkPanel.PATH);
            UINetWorkPanel panel = GameObjectHelper.Create<UINetWorkPanel>(UINetWorkPanel.PATH);
            panel.Init(result);
            panel.OnRetryClick();
            RunUntil(() => errors.Count == 2);
            Assert.Equal(errors[0], errors[1]);
            Assert.True(panel == null);

            // The dialog's button goes back to the login scene with time running again.
            UIMessageWindow window = Dialog;
            Dialog.OnBtnClick();
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal(eGameScene.GS_LOGIN_SCENE, AppContext.Instance.GameScene);

            // A server that takes a login and doesn't answer: once the login scene has replaced the window, the
            // wait panel lets go after its three seconds.
            RunUntil(() => window == null);
            probe.Start();
            NetWriter.SetUrl("http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port + "/");
            UIStartPanel.Login("player", "secret", Define.RETAILID);
            Assert.True(Dialog.mWaitPanel.activeSelf);
            RunUntil(() => !Dialog.mWaitPanel.activeSelf, 4f);
            Assert.Equal(2, errors.Count);
        }
        finally
        {
            Net.Instance.NetErrorCallback = original;
            probe.Stop();
        }
        Assert.Empty(Exceptions);
    }
}
