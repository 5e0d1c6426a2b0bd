/*
 * Loads the PhysicalMetaData tab table into a singleton dictionary of VitalityMetaData keyed by
 * ID. Each row gives one record with a limit, a recovery interval and amount, a cost type, a cost,
 * a cost increase and a gain amount. Init must succeed before GetMetaData returns anything, and
 * missing IDs give null.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Field names differ from the column names: mMaxVitality comes from PhysicalMaxLimit,
/// mIntervalTime and mIntervalNum from RecoveryIntervalTime and RecoveryIntervalNumber, and
/// mGetVitalityNum from GetPhysical.
/// </summary>
public class VitalityMetaData
{
	public int mID;
	public int mMaxVitality;
	public int mIntervalTime;
	public int mIntervalNum;
	public eMoneyType mCostType;
	public int mCostNumber;
	public int mCostIncrease;
	public int mGetVitalityNum;
}

public class VitalityMetaDataManager
{
	private const string META_DATA_FILE = "MetaData/PhysicalMetaData";
    private Dictionary<int, VitalityMetaData> mMetaDataMap = new Dictionary<int, VitalityMetaData>();
    public Dictionary<int, VitalityMetaData> MetaDataMap
    {
        get
        {
            return mMetaDataMap;
        }
    }

    private static VitalityMetaDataManager mInstance = new VitalityMetaDataManager();
    public static VitalityMetaDataManager Instance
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
    /// Checks the key first, so an unknown ID returns null.
    /// </summary>
    public VitalityMetaData GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }

        return mMetaDataMap[id];
    }

    /// <summary>
    /// Returns false on a missing file, an empty table, a missing cell or a repeated ID. Clear runs
    /// first, so a failed load keeps the rows read before it.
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
			VitalityMetaData aMetaData = new VitalityMetaData();

			if(!aTabTable.getValue("ID", i, out aMetaData.mID))
            {
                return false;
            }
						
			if(!aTabTable.getValue("PhysicalMaxLimit", i, out aMetaData.mMaxVitality))
            {
                return false;
            }

			if(!aTabTable.getValue("RecoveryIntervalTime", i, out aMetaData.mIntervalTime))
			{
                return false;
            }
			
			if(!aTabTable.getValue("RecoveryIntervalNumber", i, out aMetaData.mIntervalNum))
            {
                return false;
            }
			
			int nMoneyType = -1;
			if(!aTabTable.getValue("CostType", i, out nMoneyType))
			{
                return false;
            }
			// The CostType cell is cast without a range check, so any integer becomes an
			// eMoneyType value.
			aMetaData.mCostType = (eMoneyType)nMoneyType;
			
			if(!aTabTable.getValue("CostNumber", i, out aMetaData.mCostNumber))
            {
                return false;
            }

			if(!aTabTable.getValue("CostIncrease", i, out aMetaData.mCostIncrease))
            {
                return false;
            }
			
			if(!aTabTable.getValue("GetPhysical", i, out aMetaData.mGetVitalityNum))
            {
                return false;
            }
			
            // A repeated ID aborts loading rather than overwriting the first row.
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

    /// <summary>
    /// Logs the number of loaded rows once a full load completes.
    /// </summary>
    private void Dump()
    {
        Debug.Log("NewbieLevelGuideMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
