/*
 * Loads equipment upgrade rows into a two-level dictionary on one shared manager, keyed first by
 * equip type and then by level. Init clears the map and reads every row. A row whose type is not
 * yet present gets a new inner dictionary; otherwise it joins the existing one. GetMetaData(type,
 * level) walks both levels and returns null when either key is absent. A missing column or a
 * repeated type-and-level pair stops loading with false, keeping the rows added so far.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One upgrade step: mID is the equip type read from the ID column, and mLevel picks the step
/// within that type.
/// </summary>
public class EquipMetaData
{
	public eEquipType mID;
	public int mLevel;
	public string mPicture;
	public eMoneyType mMoneyType;
	public int mCost;
	public eAttributeType mAttributeType;
	public int mAttributeNum;
	
	public enum eAttributeType
	{
		HP = 1,
		DEF
	};
	
	/// <summary>
	/// Starts at 1, so an ID of 0 in the table is cast to an unnamed value.
	/// </summary>
	public enum eEquipType
	{
		WALL = 1,
		DOOR
	};
}

public class EquipMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/AssemblyConfiguration";
    private static EquipMetaDataManager mInstance = new EquipMetaDataManager();

    /// <summary>
    /// Example: rows (WALL,1), (WALL,2) and (DOOR,1) give two outer keys, with WALL holding levels
    /// 1 and 2 and DOOR holding level 1.
    /// </summary>
    private Dictionary<EquipMetaData.eEquipType, Dictionary<int, EquipMetaData>> mMetaDataMap = new Dictionary<EquipMetaData.eEquipType, Dictionary<int, EquipMetaData>> ();

    public Dictionary<EquipMetaData.eEquipType, Dictionary<int, EquipMetaData>> MetaDataMap
    {
        get
        {
            return mMetaDataMap;
        }
    }

    public static EquipMetaDataManager Instance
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

    public EquipMetaData GetMetaData(EquipMetaData.eEquipType id, int level)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }
		
		Dictionary<int, EquipMetaData> levelInfo = mMetaDataMap[id];
		if (!levelInfo.ContainsKey(level))
		{
			return null;
		}
		
        return levelInfo[level];
    }

    public bool Init()
    {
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
            EquipMetaData metaData = new EquipMetaData();

			int eType = 0;
			if (!reader.getValue("ID", i, out eType))
			{
				return false;
			}
			
			// Unchecked cast, so any integer in the ID column becomes an outer key.
			metaData.mID = (EquipMetaData.eEquipType)eType;

            if (!reader.getValue("Level", i, out metaData.mLevel))
            {
                return false;
            }

            if (!reader.getValue("Picture", i, out metaData.mPicture))
            {
                return false;
            }

			int moneyType = 0;
			if (!reader.getValue("ConsumptionType", i, out moneyType))
			{
				return false;
			}
			
			metaData.mMoneyType = (eMoneyType)moneyType;

			if (!reader.getValue("ConsumptionNumber", i, out metaData.mCost))
			{
				return false;
			}			
			
			int attributeType = 0;
			if (!reader.getValue("AttributeType", i, out attributeType))
			{
				return false;
			}
			
			metaData.mAttributeType = (EquipMetaData.eAttributeType)attributeType;

			if (!reader.getValue("AttributeNumber", i, out metaData.mAttributeNum))
			{
				return false;
			}			
			
            // The same level may appear under different types. Only a repeat within one type
            // fails.
            if (mMetaDataMap.ContainsKey(metaData.mID))
            {
				Dictionary<int, EquipMetaData> levelInfo = mMetaDataMap[metaData.mID];
				if (levelInfo.ContainsKey(metaData.mLevel))
				{
					Debug.LogError("meta data exist the same level :" + metaData.mLevel);
					return false;					
				}
				
				levelInfo.Add(metaData.mLevel, metaData);
            }
			else
			{
				Dictionary<int, EquipMetaData> levelInfo = new Dictionary<int, EquipMetaData>();
				if (levelInfo.ContainsKey(metaData.mLevel))
				{
					Debug.LogError("meta data exist the same level :" + metaData.mLevel);
					return false;					
				}
				
				levelInfo.Add(metaData.mLevel, metaData);
				mMetaDataMap.Add(metaData.mID, levelInfo);
			}
        }

        Dump();

        return true;
    }

    /// <summary>
    /// Counts equip types, not rows: the example above gives 2, not 3.
    /// </summary>
    int Count
    {
        get
        {
            return mMetaDataMap.Count;
        }
    }

    void Dump()
    {
        Debug.Log("ChapterMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
