/*
 * Loads the music path table MetaData/MusicPathMetaData into a string-keyed map held by one
 * eagerly created singleton. Init clears the map and reads ID, Path and Loop for each row. It
 * fails on an empty table, an unreadable column or a repeated ID.
 */
using System.Collections.Generic;
using UnityEngine;

public class MusicPathMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/MusicPathMetaData";

    private static MusicPathMetaDataManager mInstance = new MusicPathMetaDataManager();

    /// <summary>
    /// Keys use the default string comparer, so ids are matched case-sensitively.
    /// </summary>
    private Dictionary<string, MusicPathMetaData> mMetaDataMap = new Dictionary<string, MusicPathMetaData>();

    public Dictionary<string, MusicPathMetaData> MetaDataMap
    {
        get { return mMetaDataMap; }
    }

    private int Count
    {
        get { return mMetaDataMap.Count; }
    }

    public static MusicPathMetaDataManager Instance
    {
        get { return mInstance; }
    }

    public void Clear()
    {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// Returns null for an unknown id. A null id throws from ContainsKey, as Dictionary does for
    /// any null key.
    /// </summary>
    public MusicPathMetaData GetMetaData(string id)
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
            MusicPathMetaData data = new MusicPathMetaData();

            if (!tReader.getValue("ID", i, out data.mID))
            {
                return false;
            }
            if (!tReader.getValue("Path", i, out data.mPath))
            {
                return false;
            }
            if (!tReader.getValue("Loop", i, out data.mLoop))
            {
                return false;
            }

            // Two rows with the same ID fail the load, with an error that names the id.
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
    /// Logs the count of distinct ids.
    /// </summary>
    private void Dump()
    {
        Debug.Log("MusicPathMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
