/*
 * Holds one player's client-side state and the rules that change it: currencies, vitality, chapter
 * stars, soldiers and their slot lineup, guns, equipment, goods, mail and skills. Init() resets
 * everything to defaults. Init(msg) calls it first, fills the fields from the login result, then
 * loads soldier slots, skill slots and mail from local storage and requests shop data, which
 * arrives later through S2C_GetGoodsData. Soldier and skill slot arrays share one encoding: -1 is
 * locked, 0 is open and empty, and a positive value is an ID. Many mutators also refresh UI panels
 * or show hints after changing state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

public class PlayerData
{
    /// <summary>
    /// Storage key suffixes. Each is prefixed with PlayerDataManager.Instance.mUserID before use,
    /// so every user's data sits under its own key.
    /// </summary>
    public const string PLAYER_LOCAL_STORAGE_LEAD_INFO  = "PlayerData_LeadInfo";
    public const string PLAYER_SLODIER_SLOT = "SoldierSlotsData";
    public const string PLAYER_SKILL_SLOT = "PlayerSkillSlots";

    public int mID;
    public string mName;
    public int mGold;
    public int mJewel;
    public int mVitality;
    public int mVitalityLastTime;
    public int mBuyVitalityTimes;

    public int mNewbieGuideID;
    public int mAdvertViewCount;
    public DateTime mServerDateTime;

    public List<Message_Login.ItemStruct> mGunList;

    public List<EquipInfo> mEquipInfoList;
    public List<BuffInfo> mHaveBuffList ;
    public DailyDataInfo mDailyDataInfo;
    public List<Message_Login.DailyConfig> mDailyInfoList;
    public List<Message_Login.NoticeConfig> mNoticeList;

    /// <summary>
    /// Nullable, and null until S2C_GetGoodsData stores the reply to the shop request sent at the
    /// end of Init(msg).
    /// </summary>
    public Message_ShopList.MessageResult? mShopResult;
    //fight last time fight capacity
    public int mFightCapacity;
    public byte mIsFreePower;
    public byte mIsDoubleReward;
    /// <summary>
    /// Lets the first fight-capacity calculation be recorded without a hint, so the starting value
    /// is not shown as a gain.
    /// </summary>
    bool mIsFirstShowFight;
    /// <summary>
    /// Cleared by CheckShowNotice, so the notice panel opens at most once per PlayerData instance.
    /// </summary>
    bool mIsShowNotice;
    /// <summary>
    /// Counts scene openings above the level-select scene. CheckShowAds resets it to 0 after every
    /// third, and Init resets it too.
    /// </summary>
    int mAdsCount;
    public List<ChapterInfo> mChapterInfoList;//chapter info

    public int mChariotLevel;//chariot level data
    public int mChariotExp;
    public List<SoldierData> mSoldiers;
    /// <summary>
    /// Length GameConfig.MAX_SOLODIER_COUNT. Each entry is -1 (locked), 0 (open, empty) or a
    /// soldier ID. GetFightCapacity, AddNewRole and InitAddNewRole rely on this encoding.
    /// </summary>
    public int[] mSoldierSlots;

    public List<GoodsInfo> mGoodsList;

    public List<MailData> mMailInfoList;

    public int mUnlockedSkillCount;
    public List<HaveSkillInfo> mHaveSkills;
    /// <summary>
    /// Length GameConfig.MAX_MY_SKILL_COUNT, with the same -1 / 0 / ID encoding as the soldier
    /// slots.
    /// </summary>
    public int[] mSkillSlots;

    /// <summary>
    /// Allocates every collection and both slot arrays so that lookups work before Init. Fresh int
    /// arrays start at all zeros, meaning every slot is open until Init locks them.
    /// </summary>
    public PlayerData()
    {
        mChapterInfoList = new List<ChapterInfo>();
        mSoldiers = new List<SoldierData>();
        mSoldierSlots = new int[GameConfig.MAX_SOLODIER_COUNT];
        mGoodsList = new List<GoodsInfo>();
        mMailInfoList = new List<MailData>();
        mHaveSkills = new List<HaveSkillInfo>();
        mSkillSlots = new int[GameConfig.MAX_MY_SKILL_COUNT];
        mGunList = new List<Message_Login.ItemStruct>();
        mEquipInfoList = new List<EquipInfo>();
        mHaveBuffList = new List<BuffInfo>();
        mDailyInfoList = new List<Message_Login.DailyConfig>();
        mNoticeList = new List<Message_Login.NoticeConfig>();
        mShopResult = null;
        mIsFirstShowFight = true;
        mIsShowNotice = true;
    }
    #region init
    /// <summary>
    /// Resets the player to defaults and always returns true. The first soldier slot gets the fixed
    /// ID 100001, every other soldier slot and every skill slot becomes locked (-1), and the
    /// owned-item lists are emptied. mAdvertViewCount, mServerDateTime, mFightCapacity,
    /// mShopResult, mGunList and the daily and notice lists are left as they were.
    /// </summary>
    public bool Init()
    {
        mID = 100001;
        mName = string.Empty;
        mGold = 0;
        mJewel = 0;
        mVitality = 0;
        mVitalityLastTime = 0;
        mBuyVitalityTimes = 0;
        mNewbieGuideID = 1;
        mAdsCount = 0;
		//equip
		mEquipInfoList.Clear ();
        mHaveBuffList.Clear();
		//chapter
		mChapterInfoList.Clear ();
		//goods
		mGoodsList.Clear ();
        //skill
        mUnlockedSkillCount = 0;
        mHaveSkills.Clear();

        for (int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; ++i )
        {
            mSkillSlots[i] = -1;
        }
        //chariot
        mChariotLevel = 1;
        mChariotExp = 0;
        
        //solodier data init
        mSoldiers.Clear();
        // Example with a slot count of 4: the loop produces [100001, -1, -1, -1].
        for (int i = 0; i < GameConfig.MAX_SOLODIER_COUNT; ++i)
        {
            if (i == 0)
            {
                mSoldierSlots[i] = 100001;
            }
            else
            {
                mSoldierSlots[i] = -1;
            }
        }
		//mail
		mMailInfoList.Clear ();
		//return
		return true;
	}
    /// <summary>
    /// Starts with the parameterless Init so that the lists are empty before the login data is
    /// appended; otherwise a second login would duplicate chapters, goods, soldiers and skills.
    /// Returns false only if that reset fails.
    /// </summary>
    public bool Init(Message_Login.MessageResult msg)
    {
        if (!Init())
        {
            return false;
        }
        mName = msg.mNickName;
        mGold = msg.mGold;
        mJewel = msg.mDiamond;
        mVitality = msg.mPower;
        mVitalityLastTime = msg.mPassSecond;
        mBuyVitalityTimes = msg.mPowCountForBuy;
        mNewbieGuideID = msg.mCurrTasksID;
        mAdvertViewCount = msg.mAdvertViewCount;
        mServerDateTime = msg.mServerDateTime;
        //chapter info
        for (int i = 0; i < msg.mCheckPointInfoList.Count; ++i)
        {
            ChapterInfo data = new ChapterInfo();
            data.mChapterID = msg.mCheckPointInfoList[i].mID;
            data.mStarCount = msg.mCheckPointInfoList[i].mStar;
            mChapterInfoList.Add(data);
        }

        //goods
        mGunList = new List<Message_Login.ItemStruct>();
        foreach (Message_Login.ItemStruct item in msg.mItemInfoList)
        {
            // Only ITEM entries become goods, and only GUN entries are kept as raw structs in
            // mGunList. Any other item type is dropped.
            switch (item.mType)
            {
                case eItemType.ITEM:
                    GoodsInfo goods = new GoodsInfo();
                    goods.mID = item.mItemID;
                    goods.mCount = item.mItemNum;
                    mGoodsList.Add(goods);
                    break;
                case eItemType.GUN:
                    mGunList.Add(item);
                    break;
                default:
                    break;
            }
        }
        //soldier
        for (int i = 0; i < msg.mMarineInfoList.Count; ++i)
        {
            SoldierData data = new SoldierData();
            data.mID = msg.mMarineInfoList[i].mID;
            data.mEquipGunID = msg.mMarineInfoList[i].mEquipGunID;
            mSoldiers.Add(data);
        }
        //equip
        mEquipInfoList.AddRange(msg.mEquipInfoList);
        //skill
        mUnlockedSkillCount = msg.mSkillUnlockNum;
        // Opens the first mUnlockedSkillCount slots: slot 0 gets the default skill and the rest
        // become empty. Example: with a count of 3, the slots become [DEFAULT_SKILL_ID, 0, 0, -1,
        // ...], and higher slots stay locked from Init.
        for (int i = 0; i < mUnlockedSkillCount; i++)
        {
            if (i == 0)
            {
                mSkillSlots[i] = GameConfig.DEFAULT_SKILL_ID;
            }
            else
            {
                mSkillSlots[i] = 0;
            }
        }
        foreach (var item in msg.mSkillInfoList)
        {
            HaveSkillInfo data = new HaveSkillInfo();
            data.mID = item.Key;
            data.mLevel = item.Value;
            data.mIsNew = false;
            mHaveSkills.Add(data);
        }
        //chariot
        mChariotLevel = msg.mTankLevel;
        mChariotExp = msg.mTankExp;
        mDailyDataInfo = msg.mDailyDataInfo;
        mDailyInfoList = msg.mDailyConfig;
        mNoticeList = msg.mNoticeList;
        // The gun list is handed to the marine metadata before any slot work, because
        // GetEquipGunData and EquipGun read that state.
        MarineMetaDataManager.Instance.InitGunInfoList(mGunList);
        // Overrides the slots just derived from the unlock count whenever a stored copy of full
        // length exists for this user.
        LoadSkillSlots();
        LoggerHelper.Log("success to load skill slots");
        // Opens slots up to the role count for the chariot level without saving. LoadSoldierSlots
        // then replaces the whole array with the saved lineup if one exists.
        CheckOpenSlodierSlots(mChariotLevel, false);
        LoadSoldierSlots();
        //mail
        LoadMailData();
        // Reads the soldiers of the PlayerData held by PlayerDataManager. When it has fewer than
        // three, its empty slots are filled from the owned soldiers and the result is saved.
        if (PlayerDataManager.Instance.mPlayerData.mSoldiers.Count < 3)
        {
            PlayerDataManager.Instance.mPlayerData.InitAddNewRole();
        }
        //get shop data
        GlobalUIManager.Instance.C2S_GetGoodsData(eGoodsType.Shop);
        return true;
    }
    #endregion
    #region properity
    public void S2C_GetGoodsData(Message_ShopList.MessageResult? result)
    {
        mShopResult = result;
    }

    /// <summary>
    /// Packs the guide progress as 8 bytes: four for nID, then one byte for each of the four flags,
    /// in that order. Any reader must use the same layout.
    /// </summary>
    public void SaveLeadInfo(int nID, bool isGuidePlayerUp, bool isGuideSkillEquip, bool isGuideSkillUp, bool isGuideEquipUp)
    {
        List<byte> des = new List<byte>();
        des.AddRange(BitConverter.GetBytes(nID));
        des.AddRange(BitConverter.GetBytes(isGuidePlayerUp));
        des.AddRange(BitConverter.GetBytes(isGuideSkillEquip));
        des.AddRange(BitConverter.GetBytes(isGuideSkillUp));
        des.AddRange(BitConverter.GetBytes(isGuideEquipUp));
        string storageName = PlayerDataManager.Instance.mUserID.ToString() + PLAYER_LOCAL_STORAGE_LEAD_INFO;
        LocalStorage.SaveData(storageName, des.ToArray());
    }

    /// <summary>
    /// 仅仅用于获得体力，不用于特效
    /// </summary>
    /// <param name="num"></param>
    public void FreshPower(int num, eReceiveVitalityType type = eReceiveVitalityType.System)
    {
        this.mVitality = num;
        if (type == eReceiveVitalityType.Shop)
        {
            mBuyVitalityTimes++;
            //提示框
            VitalityMetaData metaData = VitalityMetaDataManager.Instance.GetMetaData(1);
            string str = LocalizationHelper.GetValue("ID_Get");
            str = string.Format(str, LocalizationHelper.GetValue("ID_Physical"), metaData.mGetVitalityNum);
            UIMessage.ShowHint(str);
        }
        if (null != UILevelPanel.Instance)
        {
            UILevelPanel.Instance.FreshUIData();
        }
    }
    /// <summary>
    /// 添加体力
    /// </summary>
    public void AddVitality(eReceiveVitalityType type = eReceiveVitalityType.System)
    {
        VitalityMetaData metaData = VitalityMetaDataManager.Instance.GetMetaData(1);
        if (metaData == null)
        {
            return;
        }
        if (type == eReceiveVitalityType.System && this.mVitality < metaData.mMaxVitality)
        {
            this.mVitality += metaData.mIntervalNum;
            if (this.mVitality >= metaData.mMaxVitality)
            {
                this.mVitality = metaData.mMaxVitality;
            }
        }
        else if (type == eReceiveVitalityType.Shop)
        {
            this.mVitality += metaData.mGetVitalityNum;
            mBuyVitalityTimes++;
            //提示框
            string str = LocalizationHelper.GetValue("ID_Get");
            str = string.Format(str, LocalizationHelper.GetValue("ID_Physical"), metaData.mGetVitalityNum);
            UIMessage.ShowHint(str);
        }

        if (null != UILevelPanel.Instance)
        {
            UILevelPanel.Instance.FreshUIData();
        }
    }
    /// <summary>
    /// Fresh the gold and jewel
    /// </summary>
    /// <param name="gold"></param>
    /// <param name="jewel"></param>
    public void FreshMainData(int gold, int jewel)
    {
        string str ;
        if (gold > this.mGold)
        {
            str = LocalizationHelper.GetValue("ID_Get");
            str = string.Format(str, GlobalUIManager.Instance.GetCoinStr(eMoneyType.Coin), gold - this.mGold);
            UIMessage.ShowHint(str);
            AudioManager.PlaySound("23", 0f);
        }
        if (jewel > this.mJewel)
        {
            str = LocalizationHelper.GetValue("ID_Get");
            str = string.Format(str, GlobalUIManager.Instance.GetCoinStr(eMoneyType.Jewel), jewel - this.mJewel);
            UIMessage.ShowHint(str);
            AudioManager.PlaySound("24", 0f);
        }
        this.mGold = gold;
        this.mJewel = jewel;
    }

    /// <summary>
    /// get current daily info
    /// </summary>
    /// <returns></returns>
    public Message_Login.DailyConfig GetCurrentDailyInfo()
    {
        int index = mDailyDataInfo.mCurrentID;
        return mDailyInfoList[index - 1];
    }
    /// <summary>
    /// get equipment 
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
	public EquipInfo GetEquipment(EquipMetaData.eEquipType type)
    {
        for(int i = 0 ; i < mEquipInfoList.Count ; ++i )
        {
            if (mEquipInfoList[i].mType == type)
            {
                return mEquipInfoList[i];

            }
        }
        return null;
    }
    /// <summary>
    /// upgrade equipment
    /// </summary>
    /// <param name="type"></param>
    public void EquipUpgrade(EquipMetaData.eEquipType type)
    {
        EquipInfo equip = GetEquipment(type);
        if (equip == null)
        {
            return;
        }
        if (equip.mLevel < GameConfig.MAX_Chariot_LEVEL)
        {
            equip.mLevel++;
        }
    }
    /// <summary>
    /// Appends without checking for an existing entry, so the same buff ID can appear more than
    /// once.
    /// </summary>
    public void AddBuffData(int buffID,float time)
    {
        BuffInfo buffInfo = new BuffInfo();
        buffInfo.mID = buffID;
        buffInfo.mLastTime = time;
        mHaveBuffList.Add(buffInfo);
    }
    /// <summary>
    /// 检测是否已解锁
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public bool CheckRoleLockByID(int id)
    {
        for (int i = 0; i < mSoldiers.Count; ++i)
        {
            if (mSoldiers[i].mID == id)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 解锁角色
    /// </summary>
    /// <param name="id"></param>
    public bool UnLockRole(int id)
    {
        if (id == 0)
        {
            return false;
        }
        for(int i = 0 ; i < mSoldiers.Count ; ++i )
        {
            if (mSoldiers[i].mID == id)
            {
                return false;
            }
        }
        AddNewSoldier(id);
        return true;
    }

    /// <summary>
    /// 检测是否装备等级高于某值
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public bool IsEquipAboveLevel(int level)
    {
        for (int i = 0; i < mEquipInfoList.Count; i++)
        {
            if (mEquipInfoList[i].mLevel > level)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// return the gun data
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public Message_Login.ItemStruct? GetGunData(int id)
    {
        for (int i = 0; i < mGunList.Count; i++)
        {
            if (mGunList[i].mItemID == id)
            {
                return mGunList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 解锁技能槽
    /// </summary>
    /// <param name="count"></param>
    public void UnlockedSkillSlot(int count)
    {
        mUnlockedSkillCount = count;
        for (int i = 0; i < mUnlockedSkillCount; i++)
        {
            if (mSkillSlots[i] == -1)
            {
                mSkillSlots[i] = 0;
            }
        }
    }

    /// <summary>
    /// 获得装备枪
    /// </summary>
    /// <returns></returns>
    public GunsDetailMetaData GetEquipGunData(int soldierID)
    {
        GunsDetailMetaData data = null;
        SoldierData soldierData = GetSoldier(soldierID);
        if (soldierData == null)
        {
            return null;
        }
        int equipGunID = soldierData.mEquipGunID;
        if (soldierData.mEquipGunID == 0)
        {
            MarineMetaData metaData = MarineMetaDataManager.Instance.GetMetaData(soldierID);
            if (metaData == null)
            {
                return null;
            }
            equipGunID = metaData.mDefaultEquipGun;
            data = GunsDetailMetaDataManager.Instance.GetMetaData(equipGunID, 1);
        }
        for (int i = 0; i < mGunList.Count; ++i)
        {
            Message_Login.ItemStruct gunData = mGunList[i];
            if (gunData.mItemID == equipGunID)
            {
                data = GunsDetailMetaDataManager.Instance.GetMetaData(equipGunID, mGunList[i].mLevel);
            }
        }
        return data;
    }

    /// <summary>
    /// Records the gun on every soldier with this role ID, then updates that role's gun list in the
    /// marine metadata. Any gun marked Equip drops to UnLock, and the matching gun becomes Equip.
    /// The demotion comes first within each entry, so re-equipping the current gun leaves it
    /// equipped. The UI is refreshed afterwards.
    /// </summary>
    public void EquipGun(int gunID, int roleID)
    {
        for (int i = 0; i < mSoldiers.Count; ++i)
        {
            if (mSoldiers[i].mID == roleID)
            {
                mSoldiers[i].mEquipGunID = gunID;
            }
        }
        List<GunsDetailMetaData> metaDataList = MarineMetaDataManager.Instance.mGunInfoDic[roleID];
        for (int i = 0; i < metaDataList.Count; ++i)
        { 
            if(metaDataList[i].mEquipType == eGunEquipType.Equip)
            {
                metaDataList[i].mEquipType = eGunEquipType.UnLock;
            }
            if(metaDataList[i].mID == gunID)
            {
                metaDataList[i].mEquipType = eGunEquipType.Equip;
            }
        }
        GlobalUIManager.Instance.FreshUIData();
    }

    /// <summary>
    /// The list holds structs, so the element is replaced with a copy one level higher instead of
    /// being edited in place. After the metadata rebuild, the new level's entry copies its equip
    /// state from the previous level, so an equipped gun stays equipped. Returns false if the gun
    /// is not owned.
    /// </summary>
    public bool UpgradeGun(int gunID, int roleID)
    {
        for (int i = 0; i < mGunList.Count; ++i)
        {
            if (mGunList[i].mItemID == gunID)
            {
                Message_Login.ItemStruct info = new Message_Login.ItemStruct()
                {
                    mItemID = mGunList[i].mItemID,
                    mItemNum = mGunList[i].mItemNum,
                    mLevel = mGunList[i].mLevel + 1,
                    mType = mGunList[i].mType
                };
                mGunList[i] = info;
                MarineMetaDataManager.Instance.InitGunInfoList(mGunList);
                GunsDetailMetaData metaData = GunsDetailMetaDataManager.Instance.GetMetaData(info.mItemID, info.mLevel);
                metaData.mEquipType = GunsDetailMetaDataManager.Instance.GetMetaData(info.mItemID, info.mLevel - 1).mEquipType;
                GlobalUIManager.Instance.FreshUIData();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Adds a level-1 gun with a count of 1 and rebuilds the gun metadata. A gun already owned is
    /// left unchanged.
    /// </summary>
    public void UnLockGun(int gunID)
    {
        Message_Login.ItemStruct info = new Message_Login.ItemStruct()
        {
            mItemID = gunID,
            mItemNum = 1,
            mLevel = 1,
            mType = eItemType.GUN
        };
        // A gun that is already owned is matched by ID, whatever its level and count.
        if (GetGunData(gunID) != null)
        {
            return;
        }
        mGunList.Add(info);
        MarineMetaDataManager.Instance.InitGunInfoList(mGunList);
    }

    /// <summary>
    /// get fight capacity
    /// </summary>
    /// <returns></returns>
    public int GetFightCapacity()
    {
        int count = 0;
        //gun 
        for (int i = 0; i < mSoldierSlots.Length; ++i )
        {
            if (mSoldierSlots[i] <= 0)
            {
                continue;
            }
            SoldierData soldierData = GetSoldier(mSoldierSlots[i]);
            GunsDetailMetaData gunData = GetEquipGunData(soldierData.mID);
            // Per gun: shots per cycle divided by cycle time, times attack, times (range + 1),
            // times distance / 15 * 10, truncated. Example: 10 bullets, 0.1 s interval and 1 s
            // reload give a 2 s cycle, so 5 shots per second. With attack 20, range 0 and distance
            // 15, the result is 5 * 20 * 1 * 15 / 15 * 10 = 1000.
            count += (int)((1f / (gunData.mBulletNum * gunData.mIntervalTime + gunData.mReloadTime)) * gunData.mBulletNum * gunData.mAttack * (gunData.mAttackRange + 1f) * gunData.mAttackDistance / 15f * 10f);
        }
        ChariotMetaData chariotData = ChariotMetaDataManager.Instance.GetMetaData(1, mChariotLevel);
        count += (int)(chariotData.mBlood / 4f);
        if (count == mFightCapacity)
        {
            return mFightCapacity;
        }
        string str = LocalizationHelper.GetValue("ID_Fight");
        // The hint text is the localized label, then a colour tag with the sign (green for a gain,
        // red for a loss), then the absolute difference.
        str += count >= mFightCapacity ? "+[33FF00]" : "-[FF0000]";
        str += Mathf.Abs(mFightCapacity - count) ;
        if (!mIsFirstShowFight)
        {
            UIMessage.ShowHint(str);
        }
        else
        {
            mIsFirstShowFight = false;
        }
        mFightCapacity = count;
        return mFightCapacity;
    }

    /// <summary>
    /// Opens the notice panel once, and only when at least one notice exists.
    /// </summary>
    public void CheckShowNotice()
    {
        if (mNoticeList.Count <= 0 || !mIsShowNotice)
        {
            return;
        }
        mIsShowNotice = false;
        GlobalUIManager.Instance.OpenNoticePanel();
    }

    /// <summary>
    /// Scene openings at or below the level-select scene are ignored. Every third later opening
    /// shows an interstitial ad and restarts the count: calls 1 and 2 only count, call 3 shows the
    /// ad and resets to 0.
    /// </summary>
    public void CheckShowAds()
    {
        if (AppContext.PendingOpenSceneID <= (int)eSceneType.UILevel)
        {
            return;
        }
        else
        {
            mAdsCount++;
            if (mAdsCount >= 3)
            {
                SDKManager.Instance.mGoogleAds.ShowInterstitial();

                mAdsCount = 0;
            }
        }
    }

    #endregion
    #region chapter data
    /// <summary>
    /// get the star count
    /// </summary>
    /// <returns></returns>
    public int GetTotalStarNum(int nChapterID)
    {
        int nTotalStarCountNum = 0;
        for (int i = 0; i < mChapterInfoList.Count; ++i)
        {
            SceneMetaData metaData = SceneMetaDataManager.Instance.GetMetaData(mChapterInfoList[i].mChapterID);
            if (metaData == null)
            {
                continue;
            }
            if (mChapterInfoList[i] != null && metaData.mChapterID == nChapterID)
            {
                nTotalStarCountNum += mChapterInfoList[i].mStarCount;
            }

        }
        return nTotalStarCountNum;
    }
    /// <summary>
    /// get chapter 's information
    /// </summary>
    /// <param name="nID"></param>
    public ChapterInfo GetChapterInfo(int nID)
    {
        for (int i = 0; i < mChapterInfoList.Count; ++i)
        {
            if (mChapterInfoList[i] != null && mChapterInfoList[i].mChapterID == nID)
            {
                return mChapterInfoList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Keeps the best result per scene. Example: with 3 stars stored, a new result of 2 leaves 3.
    /// An unknown scene is added with whatever star count is given.
    /// </summary>
    public void ChangeChapterInfo(int nID, int nStarNum, bool bFirstOpen = false)
    {
        ChapterInfo chapterInfo = GetChapterInfo(nID);
        if (chapterInfo == null)
        {
            ChapterInfo newChapterInfo = new ChapterInfo();
            newChapterInfo.mChapterID = nID;
            newChapterInfo.mStarCount = nStarNum;
            mChapterInfoList.Add(newChapterInfo);
        }
        else
        {
            if (nStarNum > chapterInfo.mStarCount)
            {
                chapterInfo.mStarCount = nStarNum;
            }
        }
    }
    // open the chapter interface
    public bool CheckChapterIsOpen(int nID)
    {
        SceneMetaData metaData = SceneMetaDataManager.Instance.GetMetaData(nID);
        if (metaData == null)
        {
            return false;
        }
        if (metaData.mOpenedParam.Count != 3)
        {
            Debug.LogError("Scene Opended Param Count Error : " + nID);
            return false;
        }
        //check chariot is open
        if (metaData.mOpenedParam[0] > mChariotLevel)
        {
            return false;
        }
        //check need star number is enough
        int nStarNum = GetTotalStarNum(metaData.mChapterID);
        if (metaData.mOpenedParam[2] == 0 && nStarNum >= metaData.mOpenedParam[1])
        {
            return true;
        }
        //check last chapter star info
        int idx = metaData.mOpenedParam[2];
        ChapterInfo lastChapterInfo = GetChapterInfo(idx);
        if (lastChapterInfo == null)
        {
            return false;
        }
        if (lastChapterInfo.mStarCount > 0 && nStarNum >= metaData.mOpenedParam[1])
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when the scene has no record or has 0 stars, meaning the next win is the first.
    /// </summary>
    public bool CheckChapterIsFirstWin(int id)
    {
        for (int i = 0; i < mChapterInfoList.Count; ++i)
        {
            if (mChapterInfoList[i].mChapterID == id)
            {
                return mChapterInfoList[i].mStarCount <= 0;
            }
        }
        return true;
    }

    /// <summary>
    /// Takes the highest recorded scene ID and returns its chapter. If the next chapter's open
    /// condition is 0 and its parameter parses to exactly that scene ID, the next chapter is
    /// returned instead. With no records, or no metadata for that scene, it returns the default
    /// chapter.
    /// </summary>
    public int GetCurrentChapter()
    {
        if (mChapterInfoList.Count > 0)
        {
            int maxID = mChapterInfoList[0].mChapterID;
            for (int i = 0; i < mChapterInfoList.Count; ++i)
            {
                if (mChapterInfoList[i].mChapterID > maxID)
                {
                    maxID = mChapterInfoList[i].mChapterID;
                }
            }

            SceneMetaData metaData = SceneMetaDataManager.Instance.GetMetaData(maxID);
            if (metaData != null)
            {
                ChapterMetaData chapterMetaData = ChapterMetaDataManager.Instance.GetMetaData(metaData.mChapterID + 1);
                if (chapterMetaData != null && chapterMetaData.mOpenedCondition == 0 && int.Parse(chapterMetaData.mOpenedParam) == metaData.mID)
                {
                    return chapterMetaData.mID;
                }
                else
                {
                    return metaData.mChapterID;
                }
            }
        }
        return GameConfig.DEFAULT_CHAPTER_ID;
    }
    #endregion
    #region Soldier Data
    /// <summary>
    /// Expects at least four bytes per slot, one int each in slot order. Missing or shorter data
    /// leaves the current slots untouched, and extra trailing bytes are ignored.
    /// </summary>
    public void LoadSoldierSlots()
    {
        string storageName = PlayerDataManager.Instance.mUserID.ToString() + PLAYER_SLODIER_SLOT;
        byte[] byteData = LocalStorage.LoadData(storageName);
        if (byteData == null)
        {
            return;
        }
        if (byteData.Length < GameConfig.MAX_SOLODIER_COUNT * 4)
        {
            return;
        }
        using (MemoryStream ms = new MemoryStream(byteData))
        {
            int index = 0;
            for (int i = 0; i < GameConfig.MAX_SOLODIER_COUNT; ++i)
            {
                byte[] nSlotData = new byte[index + 4];
                ms.Read(nSlotData, index, 4);
                mSoldierSlots[i] = BitConverter.ToInt32(nSlotData, index);
                index += 4;
            }
        }
    }
    /// <summary>
    /// Writes four bytes per slot in BitConverter's native byte order, the layout that
    /// LoadSoldierSlots reads back.
    /// </summary>
    public void SaveSoldierSlots()
    {
        List<byte> byteData = new List<byte>();

        for (int i = 0; i < GameConfig.MAX_SOLODIER_COUNT; ++i)
        {
            byteData.AddRange(BitConverter.GetBytes(mSoldierSlots[i]));
        }
        string storageName = PlayerDataManager.Instance.mUserID.ToString() + PLAYER_SLODIER_SLOT;
        LocalStorage.SaveData(storageName, byteData.ToArray());
    }
    /// <summary>
    /// get soldier by id
    /// </summary>
    /// <param name="nID"></param>
    /// <returns></returns>
    public SoldierData GetSoldier(int nID)
    {
        for (int i = 0; i < mSoldiers.Count; ++i)
        {
            if (mSoldiers[i].mID == nID)
            {
                return mSoldiers[i];
            }
        }
        return null;
    }
    /// <summary>
    /// add soldier
    /// </summary>
    /// <param name="nID"></param>
    public void AddNewSoldier(int nID, int nLevel = 1)
    {
        SoldierData soldier = new SoldierData();
        soldier.mID = nID;
        if (GetSoldier(nID) == null)
        {
            MarineMetaData metaData = MarineMetaDataManager.Instance.GetMetaData(nID);
            if (metaData == null)
            {
                return;
            }
            soldier.mEquipGunID = metaData.mDefaultEquipGun;
            mSoldiers.Add(soldier);
            UnLockGun(metaData.mDefaultEquipGun);
        }
    }
    /// <summary>
    /// set soldier to slot
    /// </summary>
    /// <param name="index"></param>
    /// <param name="mSoldierID"></param>
    public void SetSoldierSlot(int index, int mSoldierID, bool isSave = true)
    {
        if (index == -1 || index >= GameConfig.MAX_SOLODIER_COUNT)
        {
            return;
        }
        for (int i = 0; i <= index; i++)
        {
            if (mSoldierSlots[i] == -1)
            {
                mSoldierSlots[i] = 0;
            }
        }
        mSoldierSlots[index] = mSoldierID;
        if (isSave)
        {
            SaveSoldierSlots();
        }
    }

    /// <summary>
    /// 获得已经开启的索引数
    /// </summary>
    /// <returns></returns>
    private int GetSlotCount()
    {
        int nCount = 0;
        for (int i = 0; i < GameConfig.MAX_SOLODIER_COUNT; ++i)
        {
            if (mSoldierSlots[i] > -1)
            {
                nCount++;
            }
        }
        return nCount;
    }
    /// <summary>
    /// check open solodier slot
    /// </summary>
    /// <param name="nLevel"></param>
    public void CheckOpenSlodierSlots(int nLevel, bool isSave = true)
    {
        int nCount = GetSlotCount();
      
        ChariotMetaData metaData = ChariotMetaDataManager.Instance.GetMetaData(1, nLevel);
        if (metaData == null)
        {
            return;
        }
        if (metaData.mRolenumber > nCount)
        {
            SetSoldierSlot(metaData.mRolenumber - 1, 0, isSave);
        }

    }

    /// <summary>
    /// Returns the experience gained between the current state and a new (level, exp) pair. At the
    /// same level it is the difference. Otherwise it is the rest of the current level plus exp into
    /// the new level: for example, level 2 at 30 of 100 moving to level 3 with 20 gives 70 + 20 =
    /// 90. Only the current level's requirement is added, so a single level-up is counted.
    /// </summary>
    public float GetHarvestExp(int nLevel, int nExp)
    {
        float nNextLevelExp = 0;
        if (nLevel == mChariotLevel)
        {
            nNextLevelExp = nExp - mChariotExp;
        }
        else
        {
            ChariotMetaData metaData = ChariotMetaDataManager.Instance.GetMetaData(1, mChariotLevel);
            if (metaData == null)
            {
                return 0;
            }
            nNextLevelExp = metaData.mExperience - mChariotExp + nExp;
        }
        return nNextLevelExp;
    }

    /// <summary>
    /// Fills the first empty slot. Locked slots are skipped, and with no empty slot nothing
    /// changes, though the lineup is saved in either case.
    /// </summary>
    public void AddNewRole(int mRoleID)
    {
        for (int i = 0; i < mSoldierSlots.Length; ++i)
        {
            if (mSoldierSlots[i] == 0)
            {
                mSoldierSlots[i] = mRoleID;
                break;
            }
        }
        SaveSoldierSlots();
    }

    /// <summary>
    /// Fills each empty slot with the first owned soldier not already in any slot. The slots list
    /// stops a soldier from being placed twice, and slots stay empty once every owned soldier has
    /// been placed.
    /// </summary>
    public void InitAddNewRole()
    {
        List<int> slots = new List<int>();
        for (int i = 0; i < mSoldierSlots.Length; ++i)
        {
            if (mSoldierSlots[i] > 0)
            {
                slots.Add(mSoldierSlots[i]);
            }
        }
        for (int i = 0; i < mSoldierSlots.Length; ++i)
        {
            if (mSoldierSlots[i] == 0)
            {
                for (int j = 0; j < mSoldiers.Count; ++j)
                {
                    if (!slots.Contains(mSoldiers[j].mID))
                    {
                        mSoldierSlots[i] = mSoldiers[j].mID;
                        slots.Add(mSoldiers[j].mID);
                        break;
                    }
                }
            }
        }
        SaveSoldierSlots();
    }
    #endregion
    #region Good Data
    /// <summary>
    /// update a single good
    /// </summary>
    public void FreshGoodsNum(int id, int num)
    {
        for (int i = 0; i < mGoodsList.Count; ++i)
        {
            if (mGoodsList[i].mID == id)
            {
                mGoodsList[i].mCount = num;
            }
        }
    }
    /// <summary>
    /// updata a single good
    /// </summary>
    public void AddGoodsNum(int id, int num, bool isShowHint = false)
    {
        //check and change the coin data and so on!
        string hint = LocalizationHelper.GetValue("ID_Get");
        GoodsMetaData metaData;
        switch (id)
        {
            // These two IDs change mGold and mJewel directly and never create a goods entry.
            case 81100301:
                #region add 
                mGold += num;
                hint = string.Format(hint, GlobalUIManager.Instance.GetCoinStr(eMoneyType.Coin), num);
                if (isShowHint)
                {
                    AudioManager.PlaySound("23", 0f);
                }
                #endregion
                break;
            case 81100401:
                #region add
                mJewel += num;
                hint = string.Format(hint, GlobalUIManager.Instance.GetCoinStr(eMoneyType.Jewel), num);
                if (isShowHint)
                {
                    AudioManager.PlaySound("24", 0f);
                }
                #endregion
                break;
            default:
                // The metadata name is read before the list search, because both hint paths below
                // need the goods name.
                metaData = GoodsMetaDataManager.Instance.GetMetaData(id);
                hint = string.Format(hint, metaData.mName, num);
                for (int i = 0; i < mGoodsList.Count; ++i)
                {
                    if (mGoodsList[i].mID == id)
                    {
                        mGoodsList[i].mCount += num;
                        if (isShowHint)
                        {
                            AudioManager.PlaySound("25", 0f);
                            UIMessage.ShowHint(hint);
                        }
                        return;
                    }
                }
                if (num > 0)
                {
                    GoodsInfo goods = new GoodsInfo();
                    goods.mID = id;
                    goods.mCount = num;
                    mGoodsList.Add(goods);
                    if (isShowHint)
                    {
                        AudioManager.PlaySound("25", 0f);
                    }
                } 
                break;
        }
        if (isShowHint && num > 0)
        {
            UIMessage.ShowHint(hint);
        }
    }

    /// <summary>
    /// Returns the goods entry for an ID, or null if it is not owned.
    /// </summary>
    public GoodsInfo GetGoodsInfo(int id)
    {
        for (int i = 0; i < mGoodsList.Count; ++i)
        {
            if (mGoodsList[i].mID == id)
            {
                return mGoodsList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns 0 for goods that are not owned, the same as for an entry with a zero count.
    /// </summary>
    public int GetGoodsCount(int id)
    {
        for (int i = 0; i < mGoodsList.Count; ++i)
        {
            if (mGoodsList[i].mID == id)
            {
                return mGoodsList[i].mCount;
            }
        }
        return 0;
    }
    #endregion

    #region Mail Data
    /// <summary>
    /// Builds local mail records from server entries. A nonzero template ID takes title, content
    /// and sender from the mail metadata, otherwise they come from the message. Attachments are
    /// copied when present, and every new mail starts unread. When a list already exists, IDs
    /// already present are skipped and the new mail is inserted at the front in its incoming order.
    /// The list is then saved.
    /// </summary>
    public void AddMail(List<Message_MailList.MailInfo> list)
    {
        if (list == null)
        {
            return;
        }
        if (mMailInfoList == null)
        {
            mMailInfoList = new List<MailData>();
            foreach (var item in list)
            {
                MailData data = new MailData();
                data.mID = item.mMailID;
                // The creation time is stored as text. CheckMailOutData parses it back as seconds
                // since 1970.
                data.mCreateDate = item.mCreateTime.ToString();

                if (item.mTemplateID != 0)
                {
                    MailMetaData tmpData = MailMetaDataManager.Instance.GetMetaData(item.mTemplateID);
                    data.mTitle = tmpData.mTitle;
                    data.mContent = tmpData.mContent;
                    data.mSender = tmpData.mSenderName;
                }
                else
                {
                    data.mTitle = item.mMailTitle;
                    data.mContent = item.mMailContent;
                    data.mSender = item.mMailSender;
                }
                if (item.mItemList != null)
                {
                    List<BaseItemData> itemData = new List<BaseItemData>();
                    foreach (var itemInfo in item.mItemList)
                    {
                        BaseItemData info = new BaseItemData();
                        info.mID = itemInfo.mItemID;
                        info.mNum = itemInfo.mItemNum;
                        itemData.Add(info);
                    }
                    data.mItem = itemData;
                }
                data.mReadFlag = false;
                mMailInfoList.Add(data);
            }
        }
        else
        {
            List<MailData> itemList = new List<MailData>();
            foreach (var item in list)
            {
                bool isOut = false;
                for (int i = 0; i < mMailInfoList.Count; i++)
                {
                    if (item.mMailID == mMailInfoList[i].mID)
                    {
                        isOut = true;
                        break;
                    }
                }
                if (isOut)
                {
                    continue;
                }
                MailData data = new MailData();
                data.mID = item.mMailID;
                data.mCreateDate = item.mCreateTime.ToString();

                if (item.mTemplateID != 0)
                {
                    MailMetaData tmpData = MailMetaDataManager.Instance.GetMetaData(item.mTemplateID);
                    data.mTitle = tmpData.mTitle;
                    data.mContent = tmpData.mContent;
                    data.mSender = tmpData.mSenderName;
                }
                else
                {
                    data.mTitle = item.mMailTitle;
                    data.mContent = item.mMailContent;
                    data.mSender = item.mMailSender;
                }
                if (item.mItemList != null)
                {
                    List<BaseItemData> itemData = new List<BaseItemData>();
                    foreach (var itemInfo in item.mItemList)
                    {
                        BaseItemData info = new BaseItemData();
                        info.mID = itemInfo.mItemID;
                        info.mNum = itemInfo.mItemNum;
                        itemData.Add(info);
                    }
                    data.mItem = itemData;
                }
                data.mReadFlag = false;
                itemList.Add(data);
            }
            mMailInfoList.InsertRange(0, itemList);
        }
        SaveMailData();
    }
    /// <summary>
    /// Deletes mail more than 30 whole days older than the server time from login. TimeSpan.Days
    /// truncates, so mail that is 30 days and 23 hours old is kept.
    /// </summary>
    public void CheckMailOutData()
    {
        List<long> itemList = new List<long>();
        for (int i = 0; i < mMailInfoList.Count; i++)
        {
            if ((mServerDateTime - DateTimeHelper.MakeDateTimeWithSecondsSince1970(
                double.Parse(mMailInfoList[i].mCreateDate))).Days > 30)
            {
                itemList.Add(mMailInfoList[i].mID);
            }
        }
        DelMail(itemList);
    }
    /// <summary>
    /// Keeps the listed mail and any unread mail without attachments. Everything else is dropped. A
    /// mail that is in both groups appears once.
    /// </summary>
    public void CheckMail(List<long> list)
    {
        if (list == null)
        {
            return;
        }
        // The listed mail comes first, in the order of the ID list. Unread mail without
        // attachments follows, in its current order, and the Contains check keeps any mail from
        // appearing twice.
        List<MailData> itemList = new List<MailData>();
        for (int i = 0; i < list.Count; i++)
        {
            MailData data = mMailInfoList.Find(x => { return x.mID == list[i]; });
            if (data != null)
            {
                itemList.Add(data);
            }
        }
        foreach (var item in mMailInfoList)
        {
            if (item.mItem == null)
            {
                if (!item.mReadFlag && !itemList.Contains(item))
                {
                    itemList.Add(item);
                }
            }
        }
        mMailInfoList = itemList;
        SaveMailData();
    }
    /// <summary>
    /// Unknown IDs are ignored. The list is saved even when nothing was removed.
    /// </summary>
    public void DelMail(List<long> list)
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            MailData data = mMailInfoList.Find(x => { return x.mID == list[i]; });
            if (data != null)
            {
                mMailInfoList.Remove(data);
            }
        }
        SaveMailData();
    }


    /// <summary>
    /// 读取邮件数据
    /// </summary>
    public void LoadMailData()
    {
        List<MailData> mails = PlayerDataLocalStorage.Instance.LoadMailData();
        if (mails != null)
        {
            mMailInfoList = mails;
        }
        CheckMailOutData();
    }

    /// <summary>
    /// 保存邮件数据
    /// </summary>
    public void SaveMailData()
    {
        // Serializes the whole mail list and stores it through PlayerDataLocalStorage.
        PlayerDataLocalStorage.Instance.SaveMailData(PlayerDataLocalStorage.Instance.Serialize(mMailInfoList));
    }
    #endregion


    #region skill slot

    /// <summary>
    /// Uses the same layout as LoadSoldierSlots, four bytes per skill slot. Missing or short data
    /// leaves the slots set by Init(msg).
    /// </summary>
    public void LoadSkillSlots()
    {
        string storageName = PlayerDataManager.Instance.mUserID.ToString() + PLAYER_SKILL_SLOT;
        byte[] byteData = LocalStorage.LoadData(storageName);
        if (byteData == null)
        {
            return;
        }
        if (byteData.Length < GameConfig.MAX_MY_SKILL_COUNT * 4)
        {
            return;
        }
        using (MemoryStream ms = new MemoryStream(byteData))
        {
            int index = 0;
            for (int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; ++i)
            {
                byte[] nSlotData = new byte[index + 4];
                ms.Read(nSlotData, index, 4);
                mSkillSlots[i] = BitConverter.ToInt32(nSlotData, index);
                index += 4;
            }
        }
    }
    /// <summary>
    /// Saves every skill slot, including locked ones, so the -1 markers survive a reload.
    /// </summary>
    public void SaveSkillSlots()
    {
        List<byte> byteData = new List<byte>();

        for (int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; ++i)
        {
            byteData.AddRange(BitConverter.GetBytes(mSkillSlots[i]));
        }
        string storageName = PlayerDataManager.Instance.mUserID.ToString() + PLAYER_SKILL_SLOT;
        LocalStorage.SaveData(storageName, byteData.ToArray());
    }

    /// <summary>
    /// A slot index at or past the end also counts as locked.
    /// </summary>
    public bool IsSkillSlotLocked(int nSlot)
    {
        if (nSlot < GameConfig.MAX_MY_SKILL_COUNT)
        {
            if (mSkillSlots[nSlot] == -1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    public bool IsSkillLocked(int skillID)
    {
        for (int i = 0; i < mHaveSkills.Count; i++)
        {
            if (skillID == mHaveSkills[i].mID)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns the index of the first locked slot, which is the next one to unlock, or
    /// MAX_MY_SKILL_COUNT when every slot is open.
    /// </summary>
    public int LockSkillSlot()
    {
        for (int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; i++)
        {
            if (mSkillSlots[i] == -1)
            {
                return i;
            }
        }
        return GameConfig.MAX_MY_SKILL_COUNT;
    }

    /// <summary>
    /// Opens the slot only if it is locked, and saves the slots whether or not anything changed.
    /// </summary>
    public void UnLockSkillSlot(int nSlot)
    {
        if (nSlot < GameConfig.MAX_MY_SKILL_COUNT)
        {
            if (mSkillSlots[nSlot] == -1)
            {
                mSkillSlots[nSlot] = 0;
            }
        }
        SaveSkillSlots();
    }

    /// <summary>
    /// First empties any slot already holding this skill, so a skill is equipped in one slot at
    /// most. It then places the skill in nSlot if that slot is unlocked. Example: skill 7 in slot 1
    /// moved to slot 2 leaves slot 1 empty and slot 2 holding 7. If nSlot is locked, the skill ends
    /// up unequipped. Nothing is saved here.
    /// </summary>
    public void SetSkillSlot(int nSlot, int nSkillID, int nLevel = 1)
    {
        int idx = IsEquipSkill(nSkillID);
        if (idx != -1)
        {
            mSkillSlots[idx] = 0;
        }
        for (int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; i++)
        {
            if (i == nSlot)
            {
                if (!IsSkillSlotLocked(nSlot))
                {
                    mSkillSlots[i] = nSkillID;
                }
            }
        }
    }

    /// <summary>
    /// New skills start at level 1 and are flagged new, unlike those loaded at login. Adding an
    /// owned skill again does nothing.
    /// </summary>
    public void AddSkill(int nSkillID)
    {
        if (IsHaveSkill(nSkillID))
        {
            return;
        }
        HaveSkillInfo info = new HaveSkillInfo();
        info.mID = nSkillID;
        info.mLevel = 1;
        info.mIsNew = true;
        mHaveSkills.Add(info);
    }

    public void UnLockSkill(int id)
    {
        AddSkill(id);
    }

    /// <summary>
    /// Raises an owned skill by one level while it is below the configured maximum. Returns false
    /// for a skill that is not owned or is already at the maximum.
    /// </summary>
    public bool UpgradeSkill(int nSkillID)
    {
        if (!IsHaveSkill(nSkillID))
        {
            return false;
        }
        int maxLevel = SkillConfigDataManager.Instance.GetMaxLevel(nSkillID);
        for (int i = 0; i < mHaveSkills.Count; i++)
        {
            if (mHaveSkills[i].mID == nSkillID)
            {
                if (mHaveSkills[i].mLevel < maxLevel)
                {
                    mHaveSkills[i].mLevel++;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns -1 for a skill that is not owned. If the ID appears more than once, the last match
    /// wins.
    /// </summary>
    public int GetSkillLevel(int nSkillID)
    {
        int level = -1;
        for (int i = 0; i < mHaveSkills.Count; i++)
        {
            if (mHaveSkills[i].mID == nSkillID)
            {
                level = mHaveSkills[i].mLevel;
            }
        }
        return level;
    }

    public bool IsHaveSkill(int nSkillID)
    {
        for (int i = 0; i < mHaveSkills.Count; i++)
        {
            if (mHaveSkills[i].mID == nSkillID)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 判断是否装备以当前技能
    /// </summary>
    /// <param name="nSkillID"></param>
    /// <returns>-1代表没装备，非-1代表装备位置</returns>
    public int IsEquipSkill(int nSkillID)
    {
        for (int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; i++)
        {
            if (mSkillSlots[i] == nSkillID)
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// 判断装备槽中是否有技能对象
    /// </summary>
    /// <returns></returns>
    public bool IsHaveEquipSkill()
    {
        for (int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; i++)
        {
            if (mSkillSlots[i] != -1)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsSkillAboveLevel(int level)
    {
        for (int i = 0; i < mHaveSkills.Count; i++)
        {
            if (mHaveSkills[i].mLevel > level)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns -1 for an index past the end, the same value as a locked slot.
    /// </summary>
    public int GetSkillID(int index)
    {
        if (index >= GameConfig.MAX_MY_SKILL_COUNT)
        {
            return -1;
        }
        return mSkillSlots[index];
    }

    public void UseSkill(int index)
    {
        if (index >= GameConfig.MAX_MY_SKILL_COUNT)
        {
            return;
        }
    }

    public HaveSkillInfo GetHaveSkillInfoByID(int skillID)
    {
        for (int i = 0; i < mHaveSkills.Count; i++)
        {
            if (mHaveSkills[i].mID == skillID)
            {
                return mHaveSkills[i];
            }
        }
        return null;
    }

    #endregion
}
