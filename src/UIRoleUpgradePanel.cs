/*
 * Shows the player's marines as selectable head items, along with the selected marine's gun stats,
 * next-level gains and gun list, and lets the player upgrade, equip or buy guns through server
 * requests. Init requests gun goods data. S2C_GetGunData then copies server prices into shop
 * metadata and calls InitData, which builds the marine dictionary and the grids. Each C2S_ request
 * works from state in mNextLvData or mCurrentGunItem, and the matching S2C_ handler reads that
 * same state back, so a reply expects the fields unchanged since its request. After each reply,
 * FreshGunUI and InitInfo redraw the gun list and the info area.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIRoleUpgradePanel : UIBasePanel
{
    /// <summary>
    /// Only the first panel to wake claims this; OnDestory clears it.
    /// </summary>
    public static UIRoleUpgradePanel Instance;
    public UIRoleHeadItem mItemPrefab;
    public UIGrid mGrid;
    public GameObject mRoleInfo;
    public GameObject  mGunInfo;
    public UISprite mModel;
    public UISprite mRoleIcon;
    public UILabel mLevel;
    public UILabel mInfoName;
    public UILabel mInfoDesc;
    public UILabel mScheduleLab;
    public UISprite mScheduleSprite;
    public UISprite mInfoMask;
    public UILabel mDamage;
    public UILabel mNextDamage;
    public UILabel mBulletNum;
    public UILabel mNextBulletNum;
    public UILabel mKreloadTime;
    public UILabel mNextKreloadTime;
    public UILabel mIntervalTime;
    public UILabel mNextIntervalTime;
    public UILabel mAttackDistance;
    public UILabel mNextAtkDistance;
    public UILabel mAttackRange;
    public UILabel mNextAttackRange;
    public UILabel mGold;
    public UILabel mJewel;
    public UILabel mPrice;
    public List<UISprite> mPropList;
    public UIButton mUpgradeBtn;
    public UISprite mGunSprite;
    public UIGunInfoItem mGunItem;
    public UIGrid mGunGrid;
	
	/// <summary>
	/// One-shot callback: S2C_GetGunData invokes it once after InitData and then sets it to null.
	/// </summary>
	public static VoidDelegate mGetGunLDataCB; 

    /// <summary>
    /// Marine metadata keyed by marine ID, rebuilt on every InitData call.
    /// </summary>
    private Dictionary<int, MarineMetaData> mMarineDataDic;
    private UIRoleHeadItem mCurrentItem;

    /// <summary>
    /// Set by InitInfo when the shown gun is below max level; OnUpgrade, C2S_Upgrade and
    /// S2C_Upgrade all read it.
    /// </summary>
    private GunsDetailMetaData mNextLvData;

    /// <summary>
    /// Stored by Init; when true, HidePanel reopens the small level detail view.
    /// </summary>
    private bool mIsOpenSmallLevelPanel;

    /// <summary>
    /// Gun item picked by OnEquipGun or OnBuyGun, read by the matching send and receive methods.
    /// </summary>
    private UIGunInfoItem mCurrentGunItem;
    void Awake()
    {
        if (null == Instance)
        {
            Instance = this;
        }
    }

    void OnDestory()
    {
        Instance = null;
        mCurrentItem = null;
        mNextLvData = null;
        mMarineDataDic.Clear();
    }

    public void Init(bool isOpenSmallLevelPanel)
    {
        mIsOpenSmallLevelPanel = isOpenSmallLevelPanel;
        C2S_GetGunData();
    }

    public void InitData(bool isOpenRolePanel = true)
    {
        // Owned soldiers are added first, using the objects the metadata manager returns, with
        // mIsLock set false and the equipped gun filled in.
        mMarineDataDic = new Dictionary<int, MarineMetaData>();
        foreach (SoldierData sd in PlayerDataManager.Instance.mPlayerData.mSoldiers)
        {
            MarineMetaData data = MarineMetaDataManager.Instance.GetMetaData(sd.mID);
            data.mIsLock = false;
            data.mEquipGunID = sd.mEquipGunID;
            mMarineDataDic.Add(sd.mID, data);
        }

        // Adds every marine not owned; the ContainsKey skip keeps the owned entries and avoids a
        // duplicate-key exception from Add.
        foreach (KeyValuePair<int, MarineMetaData> pair in MarineMetaDataManager.Instance.MetaDataMap)
        {
            if (mMarineDataDic.ContainsKey(pair.Key))
            {
                continue;
            }
            mMarineDataDic.Add(pair.Key, pair.Value);
        }
        if (isOpenRolePanel)
        {
            OpenRolePanel();
        }
        else
        {
            OpenShopPanel();
        }
        // CreateItem must run before InitInfo and FreshGunUI, since both read mCurrentItem.mData.
        CreateItem();
        InitInfo();
        FreshUIData();
        FreshGunUI(true);
    }


    private void CreateItem()
    {
        // Removes old head items immediately so the grid reposition below counts only the new
        // ones.
        foreach (Transform tran in mGrid.GetChildList())
        {
            DestroyImmediate(tran.gameObject);
        }
        foreach (KeyValuePair<int, MarineMetaData> pair in mMarineDataDic)
        {
            UIRoleHeadItem item = GameObject.Instantiate(mItemPrefab) as UIRoleHeadItem;
            GameObjectHelper.AddChild(mGrid.transform, item.transform);
            item.Init(pair.Value);
            item.gameObject.SetActive(true);
            // The first item in dictionary order is selected only when nothing is selected yet.
            if (null == mCurrentItem)
            {
                mCurrentItem = item;
                mCurrentItem.OnChecked(true);
            }
        }
        mGrid.Reposition();
        mGrid.repositionNow = true;
    }

    public void InitInfo()
    {
        MarineMetaData mmd = mCurrentItem.mData;
        if (mmd == null)
        {
            return;
        }
        // Falls back to the marine's default gun when the equipped gun ID has no gun data.
        GunsDetailMetaData gdmd = MarineMetaDataManager.Instance.GetGunsData(mCurrentItem.mData.mEquipGunID);
        if (gdmd == null)
        {
            gdmd = MarineMetaDataManager.Instance.GetGunsData(mCurrentItem.mData.mDefaultEquipGun);
        }
        mGunSprite.spriteName = gdmd.mIcon;
        mGunSprite.MakePixelPerfect();
        mScheduleLab.text = gdmd.mLevel + "/" + GameConfig.MAX_GUNS_LEVEL;
        // Progress fill is level over max, e.g. level 3 with a max of 10 gives 0.3.
        mScheduleSprite.fillAmount = (float)gdmd.mLevel / GameConfig.MAX_GUNS_LEVEL;
        // A locked marine shows its description under a mask, and the upgrade button is turned
        // off.
        if (mmd.mIsLock)
        {
            mInfoDesc.text = mmd.mDescription;
            mInfoDesc.gameObject.SetActive(true);
            mInfoMask.gameObject.SetActive(true);
            GlobalUIManager.Instance.OnButtonActive(mUpgradeBtn, false);
        }
        else
        {
            mInfoDesc.gameObject.SetActive(false);
            mInfoMask.gameObject.SetActive(false);
            // At max level the upgrade button's children are hidden as well as the button being
            // turned off.
            if (gdmd.mLevel >= GameConfig.MAX_GUNS_LEVEL)
            {
                GlobalUIManager.Instance.OnButtonActive(mUpgradeBtn, false);
                for (int i = 0; i < mUpgradeBtn.transform.childCount; i++)
                {
                    mUpgradeBtn.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
            else
            {
                GlobalUIManager.Instance.OnButtonActive(mUpgradeBtn, true);
                for (int i = 0; i < mUpgradeBtn.transform.childCount; i++)
                {
                    mUpgradeBtn.transform.GetChild(i).gameObject.SetActive(true);
                }
            }

        }

        // At max level, the next-level labels are hidden and the price shows 0; otherwise the
        // next-level record is fetched for the same gun ID at level + 1.
        if (gdmd.mLevel >= GameConfig.MAX_GUNS_LEVEL)
        {
            mLevel.text = "Max";
            mPrice.text = "0";
            mNextDamage.gameObject.SetActive(false);
            mNextBulletNum.gameObject.SetActive(false);
            mNextKreloadTime.gameObject.SetActive(false);
            mNextIntervalTime.gameObject.SetActive(false);
        }
        else
        {
            mLevel.text = gdmd.mLevel.ToString();
            mNextLvData = GunsDetailMetaDataManager.Instance.GetMetaData(gdmd.mID, gdmd.mLevel + 1);

            if (mNextLvData != null)
            {
                // Each label shows the gain to the next level and appears only when the gain is
                // positive, e.g. attack 120 to 150 shows "+30".
                float nextDamage = mNextLvData.mAttack - gdmd.mAttack;
                mNextDamage.text = "+" + nextDamage.ToString("F0");
                mNextDamage.gameObject.SetActive(nextDamage > 0);

                int nextBulletNum = mNextLvData.mBulletNum - gdmd.mBulletNum;
                mNextBulletNum.text = "+" + nextBulletNum;
                mNextBulletNum.gameObject.SetActive(nextBulletNum > 0);

                // Reload time is subtracted the other way round because lower is better, e.g. 2.0s
                // to 1.5s shows "-0.50".
                float nextKreloadTime = gdmd.mReloadTime - mNextLvData.mReloadTime;
                mNextKreloadTime.text = "-" + nextKreloadTime.ToString("F2");
                mNextKreloadTime.gameObject.SetActive(nextKreloadTime > 0);

                float nextAtkDistance = mNextLvData.mAttackDistance - gdmd.mAttackDistance;
                mNextAtkDistance.text = "+" + nextAtkDistance.ToString("F2");
                mNextAtkDistance.gameObject.SetActive(nextAtkDistance > 0);

                float nextAtkRange = mNextLvData.mAttackRange - gdmd.mAttackRange;
                mNextAttackRange.text = "+" + nextAtkRange;
                mNextAttackRange.gameObject.SetActive(nextAtkRange > 0);

                // The interval-time gain is always hidden.
                mNextIntervalTime.gameObject.SetActive(false);


                // The cost of the next level is shown as a negative amount.
                mPrice.text = "-" + mNextLvData.mPrice;
            }
        }
		
		mModel.spriteName = mmd.mRoleImage;
        mRoleIcon.spriteName = mmd.mProfessionIcon;
        mInfoName.text = mmd.mName;
        mDamage.text = gdmd.mAttack.ToString();
        mBulletNum.text = gdmd.mBulletNum.ToString();
        mKreloadTime.text = gdmd.mReloadTime + "s";
        mIntervalTime.text = gdmd.mIntervalTime + "s";
        mAttackDistance.text = gdmd.mAttackDistance + "m";
        mAttackRange.text = gdmd.mAttackRange + "m";
        
        // Both uses two icon slots, so mPropList needs at least two entries; a shoot type not
        // listed leaves the icons as they were.
        switch (gdmd.mShootType)
        {
            case eShootType.Both:
                mPropList[0].spriteName = "UI_TY_feixing";
                mPropList[1].spriteName = "UI_TY_xingzou";
                mPropList[0].gameObject.SetActive(true);
                mPropList[1].gameObject.SetActive(true);
                break;
            case eShootType.Land:
                mPropList[0].spriteName = "UI_TY_xingzou";
                mPropList[0].gameObject.SetActive(true);
                mPropList[1].gameObject.SetActive(false);
                break;
            case eShootType.Sky:
                mPropList[0].spriteName = "UI_TY_feixing";
                mPropList[0].gameObject.SetActive(true);
                mPropList[1].gameObject.SetActive(false);
                break;
        }
    }

    public override void FreshUIData()
    {
        mGold.text = PlayerDataManager.Instance.mPlayerData.mGold.ToString();
        mJewel.text = PlayerDataManager.Instance.mPlayerData.mJewel.ToString();
    }

    /// <summary>
    /// If the marine has no gun list, the method returns early and the previous gun items stay in
    /// place.
    /// </summary>
    private void FreshGunUI(bool isNeedScroll = true)
    {
        MarineMetaData mmd = mCurrentItem.mData;
        if (!MarineMetaDataManager.Instance.mGunInfoDic.ContainsKey(mmd.mID))
        {
            return;
        }
        List<GunsDetailMetaData> gunList = MarineMetaDataManager.Instance.mGunInfoDic[mmd.mID];
        foreach (Transform tran in mGunGrid.GetChildList())
        {
            DestroyImmediate(tran.gameObject);
        }
        for (int i = 0; i < gunList.Count; i++)
        {
            // A gun is listed when the player owns its prerequisite gun or when its unlock
            // condition ID is 0; ownership is passed on to the item's Init.
            Message_Login.ItemStruct? glData = PlayerDataManager.Instance.mPlayerData.GetGunData(gunList[i].mUnlockCondition_ID);
            if (!glData.HasValue && gunList[i].mUnlockCondition_ID != 0)
            {
                continue;
            }
            UIGunInfoItem gii = GameObject.Instantiate(mGunItem) as UIGunInfoItem;
            GameObjectHelper.AddChild(mGunGrid.transform, gii.transform);
            gii.name = "gunInfoItem_" + i;
            gii.Init(gunList[i], mmd.mIsLock, glData.HasValue);
            gii.gameObject.SetActive(true);
        }
        mGunGrid.Reposition();
        if (isNeedScroll)
        {
            // Scrolls the gun list's parent panel to offset (0, -100) with strength 100; equip and
            // buy replies pass false so the view stays where it is.
            SpringPanel.Begin(mGunGrid.transform.parent.gameObject, new Vector3(0, -100, 0), 100);
        }
    }

    public void OnEquipGun(UIGunInfoItem item)
    {
        // Equipping a gun that is already equipped sends nothing.
        if (item.mData.mEquipType == eGunEquipType.Equip)
        {
            return;
        }
        mCurrentGunItem = item;
        C2S_EquipGun();
    }

    public void OnBuyGun(UIGunInfoItem item)
    {
        // If the player owns the prerequisite gun but it is below the required level, a localized
        // dialog names the prerequisite gun (level-1 data), the required level and the target gun,
        // and nothing is bought. If the prerequisite gun is not owned, the purchase goes ahead.
        Message_Login.ItemStruct? glData = PlayerDataManager.Instance.mPlayerData.GetGunData(item.mData.mUnlockCondition_ID);
        if (glData.HasValue)
        {
            if (glData.Value.mLevel < item.mData.mUnlockCondition_Level)
            {
                GunsDetailMetaData gdmd = GunsDetailMetaDataManager.Instance.GetMetaData(item.mData.mUnlockCondition_ID, 1);
                string str = LocalizationHelper.GetValue("DialogText10");
                str = String.Format(str, gdmd.mName, item.mData.mUnlockCondition_Level, item.mData.mName);
                UIMessage.ShowDialog(str);
                return;
            }
        }
        mCurrentGunItem = item;

        // A gun with no shop entry cannot be bought; C2S_BuyGun repeats this lookup to get the
        // shop ID.
        ShopMetaData smd = ShopMetaDataManager.Instance.GetShopDataByOriginID(mCurrentGunItem.mData.mID);

        if (smd == null)
        {
            return;
        }

        C2S_BuyGun();
    }

    private void IsShowRole(bool b)
    {
        // The role info and gun info sections are shown one at a time.
        mRoleInfo.SetActive(b);
        mGunInfo.SetActive(!b);
    }

    public void OnChecked(UIRoleHeadItem item)
    {
        // Reselecting the current item does nothing; otherwise the old item is unchecked and the
        // info and gun list are redrawn.
        if (mCurrentItem == item)
        {
            return;
        }
        if (null != mCurrentItem)
        {
            mCurrentItem.OnChecked(false);
        }
        mCurrentItem = item;
        mCurrentItem.OnChecked(true);
        InitInfo();
        FreshGunUI(true);
    }

    public void OpenShopPanel()
    {
        IsShowRole(false);
    }

    public void OpenRolePanel()
    {
        IsShowRole(true);
    }

    public override void HidePanel()
    {
        base.HidePanel();
        // When the panel was opened from the small level detail, that view is shown again and its
        // role data refreshed.
        if (mIsOpenSmallLevelPanel)
        {
            UILevelPanel.Instance.mSmallLevelDetail.gameObject.SetActive(true);
            SmallLevelDetail.Instance.InitRoleData();
        }
    }

    public void OnUpgrade()
    {
        if (mNextLvData == null)
        {
            return;
        }
        // The request is sent only if GlobalUIManager.ReduseMessage accepts the coin price of the
        // next level.
        if (!GlobalUIManager.Instance.ReduseMessage(eMoneyType.Coin, mNextLvData.mPrice))
        {
            return;
        }

        C2S_Upgrade();
    }

	public void OpenHelpPanel()
	{
		GlobalUIManager.Instance.OpenHelpPanel (eHelpType.Role);
	}



    //-------------------------------------------- send -------------------------------------------
    public void C2S_GetGunData()
    {
        GlobalUIManager.Instance.C2S_GetGoodsData(eGoodsType.Gun);
    }

    public void C2S_Upgrade()
    {
        Message_GunLevelUp glu = new Message_GunLevelUp();
        // The ID from the next-level record matches the current gun, since InitInfo fetched it
        // with gdmd.mID.
        glu.mGunID = mNextLvData.mID;
        Net.Instance.Send(glu);
        // A wait panel is shown with argument 3 while the reply is pending.
        UIMessage.ShowWaitPanel(3);
    }

    public void C2S_EquipGun()
    {
        Message_EquipGun eldl = new Message_EquipGun();
        // Sends both the gun and the marine it belongs to, taken from the chosen gun item's data.
        eldl.mGunID = mCurrentGunItem.mData.mID;
        eldl.mMarineID = mCurrentGunItem.mData.mMarineID;

        Net.Instance.Send(eldl);
        UIMessage.ShowWaitPanel(3);
    }

    public void C2S_BuyGun()
    {
        int id = ShopMetaDataManager.Instance.GetShopDataByOriginID(mCurrentGunItem.mData.mID).mID;
        GlobalUIManager.Instance.C2S_BuyGoods(eGoodsType.Gun, id);
    }

    //-------------------------------------------- receive ----------------------------------------
    public void S2C_GetGunData(Message_ShopList.MessageResult? result)
    {
        // Server costs overwrite the price of each matching shop template; templates unknown
        // locally are skipped.
        if (!result.HasValue) return;
        for (int i = 0; i < result.Value.mShopList.Count; i++)
        {
            ShopMetaData smd = ShopMetaDataManager.Instance.GetMetaData(result.Value.mShopList[i].TemplateID);
            if (smd == null)
            {
                continue;
            }
            smd.mPrice = (float)result.Value.mShopList[i].Cost;
        }
        // InitData runs with its default, so the role section is shown after gun data arrives.
        InitData();

        if (mGetGunLDataCB != null)
        {
            mGetGunLDataCB ();
            mGetGunLDataCB = null;
        }
    }

    public void S2C_Upgrade()
    {
        // Player data is updated with the gun ID and the current marine's ID before any UI is
        // redrawn.
        bool b = PlayerDataManager.Instance.mPlayerData.UpgradeGun(mNextLvData.mID, mCurrentItem.mData.mID);
        

        // The level-up panel is placed under this panel's parent at zero local position and unit
        // scale, then given the new gun level.
        UIPlayerLvUpPanel uplp = GameObjectHelper.Create<UIPlayerLvUpPanel>("UI/MainUI/UIPlayerLvUpPanel");
        uplp.transform.parent = transform.parent;
        uplp.transform.localPosition = Vector3.zero;
        uplp.transform.localScale = Vector3.one;
        if (null != uplp)
        {
            uplp.Init(mNextLvData.mLevel);
        }

        // The gun list is rebuilt before InitInfo, which reads the upgraded data and picks a new
        // mNextLvData.
        FreshGunUI(true);
        InitInfo();
    }

    public void S2C_EquipGun()
    {
        // The equip is copied into player data and the marine's cached equipped ID, so InitInfo
        // shows the new gun.
        PlayerDataManager.Instance.mPlayerData.EquipGun(mCurrentGunItem.mData.mID, mCurrentGunItem.mData.mMarineID);
        mCurrentItem.mData.mEquipGunID = mCurrentGunItem.mData.mID;
        FreshGunUI(false);
        InitInfo();
    }

    public void S2C_BuyGun()
    {
        // A bought gun is unlocked and then equipped at once for its marine.
        PlayerDataManager.Instance.mPlayerData.UnLockGun(mCurrentGunItem.mData.mID);
        PlayerDataManager.Instance.mPlayerData.EquipGun(mCurrentGunItem.mData.mID, mCurrentGunItem.mData.mMarineID);
        mCurrentItem.mData.mEquipGunID = mCurrentGunItem.mData.mID;

        FreshGunUI(false);
        InitInfo();
    }

}
