/*
 * Loads the SkillSetConfig tab table into a singleton dictionary of SkillSetConfigData keyed by
 * ID. Each row holds a state, an opening condition type and a cost. Init must succeed before
 * GetMetaData returns rows, and missing IDs give null.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillSetConfigData
{
    public int mID;
    public int mState;
    /// <summary>
    /// Holds the ConditionType cell cast to eOpenType, while mCost is read separately from the Cost
    /// column.
    /// </summary>
    public eOpenType mConditionType;
    public int mCost;
    
    /// <summary>
    /// Values 0 to 3 are the numbers the ConditionType cell maps onto.
    /// </summary>
    public enum eOpenType
    {
        None = 0,
        Level = 1,
        Gold = 2,
        Jewel = 3,
    }
}

public class SkillSetConfigDataManager
{
    private const string META_DATA_FILE = "MetaData/SkillSetConfig";
    private Dictionary<int, SkillSetConfigData> mMetaDataMap = new Dictionary<int, SkillSetConfigData>();
    /// <summary>
    /// Exposes the live dictionary field itself.
    /// </summary>
    public Dictionary<int, SkillSetConfigData> MetaDataMap
    {
        get
        {
            return mMetaDataMap;
        }
    }

    private static SkillSetConfigDataManager mInstance = new SkillSetConfigDataManager();
    public static SkillSetConfigDataManager Instance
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

    public SkillSetConfigData GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }

        return mMetaDataMap[id];
    }

    /// <summary>
    /// Returns false on a missing file, an empty table, a missing cell or a repeated ID. Clear runs
    /// first, so a failure leaves the rows read before it.
    /// </summary>
    public bool Init()
    {
        Clear();

        TabTableReader aTabTable = new TabTableReader();
        if(!aTabTable.LoadFromFile(META_DATA_FILE))
        {
            return false;
        }
        
        int nLineCount = aTabTable.GetLineCount();
        if(nLineCount < 1)
        {
			Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }
        
        for(int i = 0; i < nLineCount; i++)
        {
            SkillSetConfigData aMetaData = new SkillSetConfigData();

            if(!aTabTable.getValue("ID", i, out aMetaData.mID))
            {
                return false;
            }
			
			if (!aTabTable.getValue("State", i, out aMetaData.mState))
            {
                return false;
            }
			
			int nTypeValue = -1;
            if(!aTabTable.getValue("ConditionType", i, out nTypeValue))
            {
                return false;
            }
			// The cast accepts any integer, so a cell of 5 gives an eOpenType outside the named
			// values rather than an error.
			aMetaData.mConditionType = (SkillSetConfigData.eOpenType)nTypeValue;
			
            if(!aTabTable.getValue("Cost", i, out aMetaData.mCost))
            {
                return false;
            }
			
            // A repeated ID stops the load instead of replacing the earlier row.
            if(mMetaDataMap.ContainsKey(aMetaData.mID))
            {
				Debug.LogError("meta data exist the same id :" + aMetaData.mID);
                return false;
            }
            else
            {
                mMetaDataMap.Add(aMetaData.mID, aMetaData);
           }
        }
        Dump();
        return true;
    }

    private int Count
    {
        get
        {
            return mMetaDataMap.Count;
        }
    }

    private void Dump()
    {
        Debug.Log("SkillSetConfigData::Dump()");
        Debug.Log(string.Format("{0} skillSetConfig meta data has been loaded:", Count));
    }
}
