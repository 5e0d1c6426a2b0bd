/*
 * Loads guide entries into an id-keyed dictionary on one shared manager. Each entry is typed as a
 * level or UI guide and has a start guide ID and a record guide ID. Init clears the map and reads
 * each row. A missing column or a repeated ID returns false, keeping rows already added.
 * GetMetaData returns null for unknown ids.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideMetaData
{
    public int mID;
    public eGuideType mType;
	/// <summary>
	/// StartGuideID and RecordGuideID are stored as plain integers, and nothing here checks that
	/// they name loaded entries.
	/// </summary>
	public int mStartGuideID;
	public int mRecordGuideID;

    /// <summary>
    /// Level is 0 and UI is 1. The Type column is cast onto this without a range check.
    /// </summary>
    public enum eGuideType
    {
		Level,
		UI
    }
}

public class GuideMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/GuideMetaData";

    private static GuideMetaDataManager mInstance = new GuideMetaDataManager();

    private Dictionary<int, GuideMetaData> mMetaDataMap = new Dictionary<int, GuideMetaData>();

    public Dictionary<int, GuideMetaData> MetaDataMap
    {
        get
        {
            return mMetaDataMap;
        }
    }

    public static GuideMetaDataManager  Instance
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

    public GuideMetaData GetMetaData(int id)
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
            GuideMetaData metaData = new GuideMetaData();

            if (!reader.getValue("ID", i, out metaData.mID))
            {
                return false;
            }
			
			int type = 0; 
			if (!reader.getValue("Type", i, out type))
            {
                return false;
            }
			
			metaData.mType = (GuideMetaData.eGuideType)type;

            if (!reader.getValue("StartGuideID", i, out metaData.mStartGuideID))
            {
                return false;
            }

			if (!reader.getValue("RecordGuideID", i, out metaData.mRecordGuideID))
            {
                return false;
            }

            // Checked after every column of the row is read, so a column error in the same row is
            // reported first.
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
        Debug.Log("NewbieLevelGuideMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
