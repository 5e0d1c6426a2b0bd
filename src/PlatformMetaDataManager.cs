/*
 * Loads the platform table MetaData/PlatformMetaData into an id-keyed map held by one eagerly
 * created singleton. Init clears the map and reads each row's ID, its description and the three
 * list columns. It returns false on an empty table, an unreadable column or a repeated ID.
 * GetMetaData then returns a row, or null.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlatformMetaDataManager
{

    private const string META_DATA_FILE = "MetaData/PlatformMetaData";

    private static PlatformMetaDataManager mInstance = new PlatformMetaDataManager();

    private Dictionary<int, PlatformMetaData> mMetaDataMap = new Dictionary<int, PlatformMetaData>();

    public Dictionary<int, PlatformMetaData> MetaDataMap
    {
        get { return mMetaDataMap; }
    }

    private int Count
    {
        get { return mMetaDataMap.Count; }
    }

    public static PlatformMetaDataManager Instance
    {
        get { return mInstance; }
    }

    public void Clear()
    {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// Returns null when the id was not loaded, including before Init and after Clear.
    /// </summary>
    public PlatformMetaData GetMetaData(int id)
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

        TabTableReader tReader = new TabTableReader();
        if (!tReader.LoadFromFile(META_DATA_FILE))
        {
            return false;
        }

        int lineCount = tReader.GetLineCount();
        if (lineCount < 1)
        {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int i = 0; i < lineCount; ++i)
        {
            PlatformMetaData data = new PlatformMetaData();

            if (!tReader.getValue("ID", i, out data.mID))
            {
                return false;
            }
            if (!tReader.getValue("PlatformDescription", i, out data.mPlatformDescription))
            {
                return false;
            }
            // LoginMode, PayMode and Statistics go into string lists through the list form of the
            // reader's getValue.
            if (!tReader.getValue("LoginMode", i, out data.mLoginMode))
            {
                return false;
            }
            if (!tReader.getValue("PayMode", i, out data.mPayMode))
            {
                return false;
            }
            if (!tReader.getValue("Statistics", i, out data.mStatistics))
            {
                return false;
            }
            // A repeated ID logs an error and ends the load with false, and the rows read before
            // it stay in the map.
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

    /// <summary>
    /// Logs the number of platform rows kept.
    /// </summary>
    private void Dump()
    {
        Debug.Log("PlatformMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
