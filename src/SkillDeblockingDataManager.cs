/*
 * Loads the SkillDeblocking tab table into a singleton dictionary keyed by the ColumnId column and
 * answers lookups by that key. Init must run before GetMetaData or GetSkillDeblockingBySlot return
 * rows, and both return null for a missing key.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillDeblockingDataManager
{	
	private const string META_DATA_FILE = "MetaData/SkillDeblocking";
    private Dictionary<int, SkillDeblockingData> mMetaDataMap = new Dictionary<int, SkillDeblockingData>();
    /// <summary>
    /// Exposes the live dictionary, so callers' changes affect every lookup.
    /// </summary>
    public Dictionary<int, SkillDeblockingData> MetaDataMap
    {
        get
        {
            return mMetaDataMap;
        }
    }

    private static SkillDeblockingDataManager mInstance = new SkillDeblockingDataManager();
    public static SkillDeblockingDataManager Instance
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

    public SkillDeblockingData GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }

        return mMetaDataMap[id];
    }

    /// <summary>
    /// Returns false on a missing file, an empty table, a missing cell or a repeated ID. Because
    /// Clear runs first, rows read before the failure stay in the map.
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
            SkillDeblockingData aMetaData = new SkillDeblockingData();

			if(!aTabTable.getValue("ColumnId", i, out aMetaData.mID))
            {
                return false;
            }
						
			if(!aTabTable.getValue("Level", i, out aMetaData.mLevel))
            {
                return false;
            }
			int nMoneyType = -1;
			if(!aTabTable.getValue("MoneyType", i, out nMoneyType))
			{
                return false;
            }
			// The cast does not check range, so any integer in the cell is accepted as an
			// eMoneyType.
			aMetaData.mMoneyType = (eMoneyType)nMoneyType;
			if(!aTabTable.getValue("Money", i, out aMetaData.mMoney))
            {
                return false;
            }

            // A repeated ColumnId stops loading instead of overwriting the earlier row.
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
        // Logs the row count only after a full load.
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
        Debug.Log("SkillDeblocking::Dump()");
        Debug.Log(string.Format("{0} SkillDeblocking meta data has been loaded:", Count));
    }

    /// <summary>
    /// Uses the slot number as the dictionary key, the same lookup as GetMetaData.
    /// </summary>
    public SkillDeblockingData GetSkillDeblockingBySlot(int nSlot)
    {
        if (mMetaDataMap.ContainsKey(nSlot))
            return mMetaDataMap[nSlot];
        else
            return null;
    }
}
