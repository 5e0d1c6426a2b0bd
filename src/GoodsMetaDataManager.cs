/*
 * Loads the goods table, typed by eGoodsType, into an id-keyed dictionary on one shared manager,
 * localizing each name and description as they are read. Init clears the map first. A missing
 * column or a repeated ID returns false and leaves earlier rows in place. GetMetaData returns null
 * for any id that was not loaded.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoodsMetaData
{
	public int mID;
	public string mName;
	public eGoodsType mType;
	public string mDescription;
	public string mIcon;
    public string mModelPath;
	
	/// <summary>
	/// Numbered from 0. The Type column is cast onto it unchecked, so values past Role are kept as
	/// unnamed members.
	/// </summary>
	public enum eGoodsType
	{
		Glod = 0,
		Jewel,
		Prop,
        Gun,
        Role
	}
}

public class GoodsMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/GoodsMetaData";

	private static GoodsMetaDataManager mInstance = new GoodsMetaDataManager();

    private Dictionary<int, GoodsMetaData> mMetaDataMap = new Dictionary<int, GoodsMetaData>();

    public Dictionary<int, GoodsMetaData> MetaDataMap
    {
		get
		{
			return mMetaDataMap;
		}
    }

	public static GoodsMetaDataManager Instance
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

    public GoodsMetaData GetMetaData(int id)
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
            GoodsMetaData metaData = new GoodsMetaData();
           
            if (!reader.getValue("ID", i, out metaData.mID))
            {
                return false;
            }

			// The Name and Description columns hold localization keys, and the stored fields
			// receive the text LocalizationHelper returns for them.
			if (!reader.getValue("Name", i, out metaData.mName))
            {
                return false;
            }
			
			metaData.mName = LocalizationHelper.GetValue(metaData.mName);
			
			int type = 0; 
			if (!reader.getValue("Type", i, out type))
            {
                return false;
            }
			
			metaData.mType = (GoodsMetaData.eGoodsType)type;

			if (!reader.getValue("Description", i, out metaData.mDescription))
            {
                return false;
            }
			
			metaData.mDescription = LocalizationHelper.GetValue(metaData.mDescription);

            if (!reader.getValue("Icon", i, out metaData.mIcon))
            {
                return false;
            }

            // Stored as read, with no check here that the path resolves.
            if (!reader.getValue("ModelPath", i, out metaData.mModelPath))
            {
                return false;
            }
			
			// A duplicate ID stops the load rather than overwriting the first row.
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
