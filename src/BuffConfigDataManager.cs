/*
 * Loads the buff table from MetaData/BuffConfig into a map from buff ID to BuffConfigMetaData,
 * held by one shared instance. Init clears the map and reads each row in turn. Plain numeric and
 * text columns go straight into the fields. The type, duration type, follow, classify and binding
 * columns are read as ints and cast to their enums. The first column that fails to read, or a buff
 * ID seen before, makes Init return false and leaves the earlier rows in the map.
 */
using System.Collections.Generic;
using UnityEngine;
public class BuffConfigDataManager
{
    const string META_DATA_FILE = @"MetaData/BuffConfig";
    private Dictionary<int, BuffConfigMetaData> mMetaDataMap = new Dictionary<int, BuffConfigMetaData>();

    private static BuffConfigDataManager mInstance = new BuffConfigDataManager();
    public Dictionary<int, BuffConfigMetaData> MetaDataMap { get { return mMetaDataMap; } }
    public static BuffConfigDataManager Instance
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
    /// Returns null when the ID is absent, which is the result for every ID until Init has
    /// succeeded.
    /// </summary>
    public BuffConfigMetaData GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }
        return mMetaDataMap[id];
    }

    public bool Init()
    {
        // Clearing first lets Init reload the table without tripping the duplicate-ID check on the
        // old entries.
        Clear();
        TabTableReader reader = new TabTableReader();

        if (!reader.LoadFromFile(META_DATA_FILE))
        {
            return false;
        }

        int nCount = reader.GetLineCount();

        if (nCount < 1)
        {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int index = 0; index < nCount; ++index)
        {
            BuffConfigMetaData data=new BuffConfigMetaData();
            
            if (!reader.getValue("BuffId", index, out data.mID))
                return false;
            if (!reader.getValue("BuffName", index, out data.mName))
                return false;                  
            // Enum columns are read into a temporary int and then cast. The cast accepts any
            // number, so a cell holding 9 gives an eBuffType with no named member instead of
            // failing the load. The -1 start value never survives, because an out argument is
            // always assigned.
            int buffType = -1;
            if (!reader.getValue("BuffType", index, out buffType))
                return false;
            data.mBuffType = (BuffConfigMetaData.eBuffType)buffType;
            if (!reader.getValue("BuffParameter_1", index, out data.mBuffParameter_1))
                return false;
            if (!reader.getValue("BuffParameter_2", index, out data.mBuffParameter_2))
                return false;
            if (!reader.getValue("BuffParameter_3", index, out data.mBuffParameter_3))
                return false;
            if (!reader.getValue("BuffTaktTime", index, out data.mBuffTaktTime))
                return false;

            int durationType = -1;
            if (!reader.getValue("BuffdurationType", index, out durationType))
                return false;
            data.mBuffDurationType = (BuffConfigMetaData.eBuffDurationType)durationType;
            if (!reader.getValue("Buffduration", index, out data.mBuffDuration))
                return false;
            if (!reader.getValue("MutexNumber", index, out data.mMutexNumber))
                return false;         
            //新增数据
            if (!reader.getValue("TriggerID", index, out data.mTriggerID))
                return false;
            if (!reader.getValue("BuffIcon", index, out data.mBuffIcon))
                return false;
            // The Buff3D column fills mBuffAnimation, so the field name and the column name differ
            // here.
            if (!reader.getValue("Buff3D", index, out data.mBuffAnimation))
                return false;
            
            int followType = -1;
            if (!reader.getValue("BuffFollow", index, out followType))
                return false;
            data.mBuffFollowType = (BuffConfigMetaData.eBuffFollowType)followType;

            int classify = -1;
            if (!reader.getValue("BuffClassify", index, out classify))
                return false;
            data.mBuffClassify = (BuffConfigMetaData.eBuffClassify)classify;
            if (!reader.getValue("BuffCost", index, out data.mBuffCost))
                return false;
            int binding = -1;
            if (!reader.getValue("Binding", index, out binding))
                return false;
            // The Binding cell is cast to eBlindingNodeType, an enum declared outside
            // BuffConfigMetaData.
            data.mBlindingType = (eBlindingNodeType)binding;
            // A repeated buff ID stops the load only after that row has been fully parsed.
            if (mMetaDataMap.ContainsKey(data.mID))
            {
                Debug.LogError("meta data exist the same id :" + data.mID);
                return false;
            }
            mMetaDataMap.Add(data.mID, data);
        }
        Dump();
        return true;
    }

    private int Count { get { return mMetaDataMap.Count; } }

    private void Dump()
    {
        Debug.Log("BuffConfigMetaData::Dump()");
        Debug.Log(string.Format("{0} BuffConfig meta data has been loaded:", Count));
    }
}
