/*
 * Loads camera-shake settings from MetaData/CameraShakeMetaData into a map keyed by ID, behind one
 * shared instance. Init clears the map and reads each row's count, two float lists and three
 * tuning floats. It returns false at the first column that fails or at a repeated ID, leaving
 * earlier rows in place. GetMetaData returns null for unknown IDs.
 */
using System.Collections.Generic;
using UnityEngine;
public class CameraShakeMetaDataManager
{
    const string META_DATA_FILE = @"MetaData/CameraShakeMetaData";
    private Dictionary<int, CameraShakeMetaData> mMetaDataMap = new Dictionary<int, CameraShakeMetaData>();

    private static CameraShakeMetaDataManager mInstance = new CameraShakeMetaDataManager();
    public Dictionary<int, CameraShakeMetaData> MetaDataMap { get { return mMetaDataMap; } }
    public static CameraShakeMetaDataManager Instance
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
    public CameraShakeMetaData GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }
        return mMetaDataMap[id];
    }

    public bool Init()
    {
        Clear();
        TabTableReader reader = new TabTableReader();

        if (!reader.LoadFromFile(META_DATA_FILE))
        {
            return false;
        }

        int nCount = reader.GetLineCount();


        // A file with no data lines is treated as a failed load.
        if (nCount < 1)
        {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int index = 0; index < nCount; ++index)
        {
            CameraShakeMetaData data=new CameraShakeMetaData();
            
            if (!reader.getValue("ID", index, out data.mID))
                return false;
            // ShakeNumber and the two lists come from separate columns, so each list's length is
            // whatever its own cell holds.
            if (!reader.getValue("ShakeNumber", index, out data.mShakeNumber))
                return false;
            // ShakeAmount and RotationAmount are each read as a list of floats from a single cell.
            if (!reader.getValue("ShakeAmount", index, out data.mShakeAmount))
                return false;
            if (!reader.getValue("RotationAmount", index, out data.mRotationAmount))
                return false;
            if (!reader.getValue("Distance", index, out data.mDistance))
                return false;
            if (!reader.getValue("Speed", index, out data.mSpeed))
                return false;
            if (!reader.getValue("Decay", index, out data.mDecay))
                return false;            

            // The duplicate check runs after the whole row is parsed, so a repeated ID is reported
            // even when all of its columns are valid.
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
        Debug.Log("CameraShakeMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
