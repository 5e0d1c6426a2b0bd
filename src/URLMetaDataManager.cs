/*
 * Loads the UrlMetaData tab table into a singleton dictionary from string IDs to URL records, and
 * GetUrl returns the URL for an ID. Init must succeed before any lookup finds a row.
 */
using System.Collections.Generic;
using UnityEngine;

public class UrlMetaData
{
    public string mID;
    public string mUrl;
}

public class UrlMetaDataManager
{
    private Dictionary<string, UrlMetaData> mMetaDataMap = new Dictionary<string, UrlMetaData>();
    public Dictionary<string, UrlMetaData> MetaDataMap
    {
        get
        {
            return mMetaDataMap;
        }
    }

	private static UrlMetaDataManager mInstance = new UrlMetaDataManager();
	public static UrlMetaDataManager Instance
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
	/// Returns string.Empty, not null, for an unknown ID, so callers should test for an empty
	/// result.
	/// </summary>
	public string GetUrl(string id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return string.Empty;
        }

        return mMetaDataMap[id].mUrl;
    }

	private const string META_DATA_FILE = "MetaData/UrlMetaData";
    /// <summary>
    /// Returns false on a missing file, an empty table, a missing ID or Url cell, or a repeated ID.
    /// Clear runs first, so a failure keeps only the rows read before it.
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
			UrlMetaData aMetaData = new UrlMetaData();

            if(!aTabTable.getValue("ID", i, out aMetaData.mID))
            {
                return false;
            }

			if(!aTabTable.getValue("Url", i, out aMetaData.mUrl))
			{
				return false;	
			}
			
            // IDs compare as exact strings, so values that differ only in case are separate keys.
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
        Debug.Log("UrlMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
