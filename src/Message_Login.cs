/*
 * Builds the login request from its properties and reads the server's reply into a MessageResult.
 * SendParameter writes the request; DecodePackage reads the reply strictly in wire order and
 * stores the struct in actionResult, which GetResponseData hands back for HandleMessage. The reply
 * holds the result code, the single values and the server time, then several counted lists. In
 * each list, every entry is wrapped in recordBegin/recordEnd, and a non-zero code ends the reply
 * right after the code. On success, HandleMessage fills PlayerDataManager and only then loads the
 * level scene.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Logs in with the passport and password from registration; the reply carries the whole player
/// record, which fills PlayerDataManager before the level scene is loaded.
/// </summary>
public class Message_Login : GameAction
{
	/// <summary>
	/// One entry of ReadItemList, used both for the player's items and for each day's rewards.
	/// </summary>
	public struct ItemStruct
	{
		public int						mItemID;
		public int						mItemNum;
		public int						mLevel;
		public eItemType				mType;
	}

	public struct CheckPointInfo
	{
		public int						mID;
		public int						mStar;
	}

	public struct MarineInfo
	{
		public int						mID;
		public int						mEquipGunID;
	}

	/// <summary>
	/// SkillIDList and SkillLevelList are filled from the same records, so index i of each belongs
	/// to one skill and both lists always have the same length.
	/// </summary>
	public struct DailyConfig
	{
		public int						ScreenName;
		public List<ItemStruct>			RewardList;
		public List<int>				SkillIDList;
		public List<int>				SkillLevelList;
	}

	public struct NoticeConfig
	{
		public string					mTitle;
		public string					mContent;
	}

	public struct MessageResult
	{
		public int						mResultCode;
		public string					mUserID;
		public string					mSessionID;
		public string					mNickName;
		public int						mGold;
		public int						mDiamond;
		public int						mPower;
		public int						mPassSecond;
		public int						mPowCountForBuy;
		public int						mCurrTasksID;
		public int						mAdvertViewCount;
		public int						mSkillUnlockNum;
		public int						mTankLevel;
		public int						mTankExp;
		public DateTime					mServerDateTime;
		public List<CheckPointInfo>		mCheckPointInfoList;
		public List<ItemStruct>			mItemInfoList;
		public List<MarineInfo>			mMarineInfoList;
		/// <summary>
		/// The map is keyed by skill id with the level as value. If the reply repeats an id, the
		/// level read last wins, because the indexer overwrites.
		/// </summary>
		public Dictionary<int, int>		mSkillInfoList;
		public List<EquipInfo>			mEquipInfoList;
		public DailyDataInfo			mDailyDataInfo;
		public List<DailyConfig>		mDailyConfig;
		public List<NoticeConfig>		mNoticeList;
	}

	private ActionResult actionResult = null;

	public Message_Login () : base(ActionType.Login)
	{
        
	}

    public string mPid
    {
        get;
        set;
    }
    	public string mPassword
    {
        get;
        set;
    }
    	public string mRetailID
    {
        get;
        set;
    }
    	public string mDeviceID
    {
        get;
        set;
    }
    	public string mClientAppVersion
    {
        get;
        set;
    }
    	/// <summary>
    	/// The language travels as a byte here but is widened to an int by writeInt32 when sent.
    	/// </summary>
    	public byte mLanguage
    {
        get;
        set;
    }
    	public int mMobileType
    {
        get;
        set;
    }
    
	protected override void SendParameter (NetWriter writer, ActionParam actionParam)
	{
        // Each value is written under its own field name; MobileType is expected to be an
        // eMobileType value, as Define.MobileType gives.
        writer.writeInt32("MobileType", this.mMobileType);
        writer.writeString("Pid", this.mPid);
        writer.writeString("Password", this.mPassword);
        writer.writeString("RetailID", this.mRetailID);
        writer.writeString("ClientAppVersion", this.mClientAppVersion);
        writer.writeString("DeviceID", this.mDeviceID);
        writer.writeInt32("Language", this.mLanguage);
	} 
    
	protected override void DecodePackage (NetReader reader)
	{
		actionResult = new ActionResult ();
		
		MessageResult _result = new MessageResult ();
        _result.mResultCode = reader.getInt();
        // The code is copied to the action's mResultCode before the early return, so it is set on
        // failure as well.
        mResultCode = _result.mResultCode;
        // A refused login carries only the result code.
        if (mResultCode != 0)
        {
            // On failure, every list and string in the struct stays null. HandleMessage returns
            // before it reads any of them.
            actionResult.SetValue (_result);
            return;
        }
        _result.mUserID = reader.readString();
        _result.mSessionID = reader.readString();
        _result.mNickName = reader.readString();
        _result.mGold = reader.getInt();
        _result.mDiamond = reader.getInt();
        _result.mPower = reader.getInt();
        _result.mPassSecond = reader.getInt();
        _result.mPowCountForBuy = reader.getInt();
        _result.mCurrTasksID = reader.getInt();
        _result.mAdvertViewCount = reader.getInt();
        _result.mSkillUnlockNum = reader.getInt();
        _result.mTankLevel = reader.getInt();
        _result.mTankExp = reader.getInt();
        // Seconds since 1970, as the mail creation time.
        _result.mServerDateTime = DateTimeHelper.MakeDateTimeWithSecondsSince1970(reader.getDouble());

        // One Count variable is reused for each counted list. A count of zero, or a negative one,
        // skips the loop and leaves an empty list.
        Int32 Count = reader.getInt();
        _result.mCheckPointInfoList = new List<CheckPointInfo>();
        for (int iNum = 0; iNum < Count; iNum++)
        {
            CheckPointInfo _Information = new CheckPointInfo();
            // The reads between recordBegin and recordEnd must match the record's fields exactly.
            // An extra or missing read would shift every value after it.
            reader.recordBegin();
            _Information.mID = reader.getInt();
            _Information.mStar = reader.getInt();
            reader.recordEnd();
            _result.mCheckPointInfoList.Add(_Information);
        }

        // ReadItemList reads its own count, so no count is read here.
        _result.mItemInfoList = ReadItemList(reader);

        Count = reader.getInt();
        _result.mMarineInfoList = new List<MarineInfo>();
        for (int iNum = 0; iNum < Count; iNum++)
        {
            MarineInfo _Information = new MarineInfo();
            reader.recordBegin();
            _Information.mID = reader.getInt();
            _Information.mEquipGunID = reader.getInt();
            reader.recordEnd();
            _result.mMarineInfoList.Add(_Information);
        }

        // One record of skill id and level per skill.
        Count = reader.getInt();
        _result.mSkillInfoList = new Dictionary<int, int>();
        for (int iNum = 0; iNum < Count; iNum++)
        {
            reader.recordBegin();
            // The id is read before the level, matching the order of the fields in the record.
            int nSkillID = reader.getInt();
            _result.mSkillInfoList[nSkillID] = reader.getInt();
            reader.recordEnd();
        }

        // One record of equip type and level for the wall and the door.
        Count = reader.getInt();
        _result.mEquipInfoList = new List<EquipInfo>();
        for (int iNum = 0; iNum < Count; iNum++)
        {
            EquipInfo _Information = new EquipInfo();
            reader.recordBegin();
            _Information.mType = (EquipMetaData.eEquipType)reader.getInt();
            _Information.mLevel = reader.getInt();
            reader.recordEnd();
            _result.mEquipInfoList.Add(_Information);
        }

        // The daily data has no count and no record wrapper: it is just two ints, the current id
        // followed by the try count.
        _result.mDailyDataInfo = new DailyDataInfo();
        _result.mDailyDataInfo.mCurrentID = reader.getInt();
        _result.mDailyDataInfo.mTryCount = reader.getInt();

        // One record per day: scene id, reward items, then one record of skill id and level per
        // skill slot.
        Count = reader.getInt();
        _result.mDailyConfig = new List<DailyConfig>();
        for (int iNum = 0; iNum < Count; iNum++)
        {
            DailyConfig _Information = new DailyConfig();
            reader.recordBegin();
            _Information.ScreenName = reader.getInt();
            // Each day's reward list is read with ReadItemList inside the day's record, again with
            // its own count.
            _Information.RewardList = ReadItemList(reader);
            _Information.SkillIDList = new List<int>();
            _Information.SkillLevelList = new List<int>();
            // The skill records are nested inside the day's record. The outer recordEnd must come
            // after this inner loop has closed its last record.
            Int32 SkillCount = reader.getInt();
            for (int iSkillNum = 0; iSkillNum < SkillCount; iSkillNum++)
            {
                reader.recordBegin();
                _Information.SkillIDList.Add(reader.getInt());
                _Information.SkillLevelList.Add(reader.getInt());
                reader.recordEnd();
            }
            reader.recordEnd();
            _result.mDailyConfig.Add(_Information);
        }

        Count = reader.getInt();
        _result.mNoticeList = new List<NoticeConfig>();
        for (int iNum = 0; iNum < Count; iNum++)
        {
            NoticeConfig _Information = new NoticeConfig();
            reader.recordBegin();
            _Information.mTitle = reader.readString();
            _Information.mContent = reader.readString();
            reader.recordEnd();
            _result.mNoticeList.Add(_Information);
        }
        
        actionResult.SetValue (_result);
	}

	/// <summary>
	/// Item count, then one record of id, count, level and item type per item.
	/// </summary>
	private static List<ItemStruct> ReadItemList (NetReader reader)
	{
        List<ItemStruct> list = new List<ItemStruct>();
        // An empty list is returned when the count is zero, so callers never get null from this
        // method.
        Int32 Count = reader.getInt();
        for (int iNum = 0; iNum < Count; iNum++)
        {
            ItemStruct _Information = new ItemStruct();
            reader.recordBegin();
            _Information.mItemID = reader.getInt();
            _Information.mItemNum = reader.getInt();
            _Information.mLevel = reader.getInt();
            // The type arrives as an int and is cast to eItemType.
            _Information.mType = (eItemType)reader.getInt();
            reader.recordEnd();
            list.Add(_Information);
        }
        return list;
	}

	public override ActionResult GetResponseData ()
	{
		return actionResult;
	} 
	
	public override void HandleMessage (ActionResult result)
	{
		MessageResult _result = result.GetValue<MessageResult> ();
		
		// The wait panel is closed before the code is checked, so it is hidden whether or not the
		// login is accepted.
		UIMessage.HideWaitPanel();
		if (_result.mResultCode != 0)
		{
			GlobalUIManager.Instance.ShowMessage (_result.mResultCode);
			return;
		}
        
        // The player data must be in place before the level scene starts reading it.
        if (!PlayerDataManager.Instance.Init(_result))
        {
            // If PlayerDataManager.Init fails, the level scene is not loaded and nothing more is
            // shown here, so the player stays where they are.
            return;
        }
        LoadingScene.Load(eGameScene.GS_LEVEL_SCENE);
	} 
}
