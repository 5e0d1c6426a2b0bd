/*
 * Reads the dungeon table into an id-keyed dictionary on one shared manager, mapping each dungeon
 * ID to an icon number and a scene ID. Init clears the map and must run before GetMetaData finds
 * anything. A missing column or a repeated DungeonID makes it return false, and earlier rows stay
 * in place.
 */
using UnityEngine;
using System.Collections.Generic;

public class DungeonMetaData
{
	public int mID;
	public int mIcon;
    /// <summary>
    /// Read as an integer from the "ScreenName" column.
    /// </summary>
    public int mSceneID;
}

public class DungeonMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/Dungeon";

	private static DungeonMetaDataManager mInstance = new DungeonMetaDataManager();

    private Dictionary<int, DungeonMetaData> mMetaDataMap = new Dictionary<int, DungeonMetaData>();

    public Dictionary<int, DungeonMetaData> MetaDataMap
    {
		get
		{
			return mMetaDataMap;
		}
    }

	public static DungeonMetaDataManager Instance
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
    /// Null for any id that Init did not load.
    /// </summary>
    public DungeonMetaData GetMetaData(int id)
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

        int lineCount = reader.GetLineCount();
        if (lineCount < 1)
        {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int i = 0; i < lineCount; ++i)
        {
            DungeonMetaData metaData = new DungeonMetaData();
           
            // The key comes from the DungeonID column, not an ID column as in the other tables
            // here.
            if (!reader.getValue("DungeonID", i, out metaData.mID))
            {
                return false;
            }

            if (!reader.getValue("DungeonIcon", i, out metaData.mIcon))
            {
                return false;
            }
			
			if (!reader.getValue("ScreenName", i, out metaData.mSceneID))
            {
                return false;
            }

            // A duplicate ID ends the load instead of replacing the first row.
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
        Debug.Log("BuffConfigMetaData::Dump()");
        Debug.Log(string.Format("{0} BuffConfig meta data has been loaded:", Count));
    }
}
