/*
 * Loads combat item rows from a tab-separated table into an id-keyed dictionary held by one shared
 * manager, and answers lookups by id. Init must run before GetMetaData or MetaDataMap return
 * anything. It clears the map, reads each row column by column into a new CombatItemMetaData, and
 * adds the result under its ID. A missing column or a repeated ID stops loading and returns false,
 * and the rows read before it stay in the map.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One row of the combat item table. Each enum field holds whatever integer the table gave, cast
/// without a range check.
/// </summary>
public class CombatItemMetaData
{
	public int mID;
	public string mName;
	public string mDescription;
	public eItemType mItemType;
	public eItemQuality mItemQuality;
	public int mBuyLevel;
	public int mUseLevel;
	public eMoneyType mCostType;
	public int mCostCount;
	public string mIcon;
	public eLinkedType mLinkedType;
	public int mLinkedID;
	public int mLinkedSkillLevel;
	/// <summary>
	/// Filled from the "CanStack" column.
	/// </summary>
	public int mMaxStackNum;

	public enum eItemQuality
	{
		White,
		Green,
		Blue,
		Purple,
		Orange
	}
	/// <summary>
	/// Starts at 1, so a table value of 0 is stored but matches no named member.
	/// </summary>
	public enum eItemType
	{
		Battle_Item = 1,
		Force_Item = 2,
		Mission_Item = 3,
	}
	public enum eLinkedType
	{
		Skill
	}
}

public class CombatItemMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/CombatItemMetaData";

	/// <summary>
	/// Created by the static initializer when the class is first used. Instance always returns this
	/// one object.
	/// </summary>
	private static CombatItemMetaDataManager mInstance = new CombatItemMetaDataManager();

    private Dictionary<int, CombatItemMetaData> mMetaDataMap = new Dictionary<int, CombatItemMetaData>();

    /// <summary>
    /// Returns the live dictionary, so changes made through it alter what GetMetaData finds.
    /// </summary>
    public Dictionary<int, CombatItemMetaData> MetaDataMap
    {
		get
		{
			return mMetaDataMap;
		}
    }

	public static CombatItemMetaDataManager Instance
    {
		get
		{
			return mInstance;
		}
    }

    public void Clear()
    {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// Returns null for any id not loaded, including before Init or after Clear.
    /// </summary>
    public CombatItemMetaData GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }

        return mMetaDataMap[id];
    }

    public bool Init()
    {
        // Clearing first makes a repeated Init start from an empty map, so reloading does not trip
        // the duplicate-ID check.
        Clear();

        TabTableReader reader = new TabTableReader();
        if (!reader.LoadFromFile(META_DATA_FILE))
        {
            return false;
        }

        int lineCount = reader.GetLineCount();
        if (lineCount < 1)
        {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int i = 0; i < lineCount; ++i)
        {
            CombatItemMetaData metaData = new CombatItemMetaData();

            if (!reader.getValue("ID", i, out metaData.mID))
            {
                return false;
            }

            if (!reader.getValue("NameID", i, out metaData.mName))
            {
                return false;
            }
			
			// The column holds a key, and the stored name is the text LocalizationHelper returns
			// for it.
			metaData.mName = LocalizationHelper.GetValue(metaData.mName);

            if (!reader.getValue("DescriptionID", i, out metaData.mDescription))
            {
                return false;
            }

			metaData.mDescription = LocalizationHelper.GetValue(metaData.mDescription);
			
			int itemType = -1;
			if (!reader.getValue("ItemType", i, out itemType))
			{
				return false;
			}
			// Unchecked cast: a value such as 7 is kept as an unnamed eItemType.
			metaData.mItemType = (CombatItemMetaData.eItemType)itemType;
			
			
			int itemQuality = -1;
            if (!reader.getValue("Quality", i, out itemQuality))
            {
                return false;
            }

			metaData.mItemQuality = (CombatItemMetaData.eItemQuality)itemQuality;

            if (!reader.getValue("BuyLevel", i, out metaData.mBuyLevel))
            {
                return false;
            }

            if (!reader.getValue("UseLevel", i, out metaData.mUseLevel))
            {
                return false;
            }

			int costType = -1;
            if (!reader.getValue("CostType", i, out costType))
            {
                return false;
            }

			metaData.mCostType = (eMoneyType)costType;

            if (!reader.getValue("CostNumber", i, out metaData.mCostCount))
            {
                return false;
            }

            if (!reader.getValue("Icon", i, out metaData.mIcon))
            {
                return false;
            }
			
			
			int linkedType = -1;
			if (!reader.getValue("LinkedType", i, out linkedType))
			{
				return false;
			}
			
			metaData.mLinkedType = (CombatItemMetaData.eLinkedType)linkedType;
			
			if (!reader.getValue("LinkedID", i, out metaData.mLinkedID))
			{
				return false;
			}
			
			if (!reader.getValue("LinkedLevel", i, out metaData.mLinkedSkillLevel))
			{
				return false;
			}
			
			
			if (!reader.getValue("CanStack", i, out metaData.mMaxStackNum))
			{
				return false;
			}

            // A duplicate ID aborts the whole load rather than overwriting the first row. Rows
            // already added stay in the map.
            if (mMetaDataMap.ContainsKey(metaData.mID))
            {
                Debug.LogError("meta data exist the same id :" + metaData.mID);
                return false;
            }

            mMetaDataMap.Add(metaData.mID, metaData);
        }

        Dump();

        return true;
    }

    int Count
    {
        get
        {
            return mMetaDataMap.Count;
        }
    }

    void Dump()
    {
        Debug.Log("CombatItemMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
