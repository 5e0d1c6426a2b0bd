/*
 * Loads chapter definitions from MetaData/ChapterMetaData into a map keyed by chapter ID, held by
 * one shared instance. Init reads each row and replaces the name and tips keys with localized
 * text. It stops with false on a failed column or a repeated ID. GetSmallLevelById links chapters
 * to scenes by scanning SceneMetaDataManager's map, so that manager must be initialized before it
 * returns any results.
 */
using System.Collections.Generic;
using UnityEngine;
public class ChapterMetaDataManager
{
    const string META_DATA_FILE = @"MetaData/ChapterMetaData";
    private Dictionary<int, ChapterMetaData> mMetaDataMap = new Dictionary<int, ChapterMetaData>();

    private static ChapterMetaDataManager mInstance = new ChapterMetaDataManager();
    public Dictionary<int, ChapterMetaData> MetaDataMap { get { return mMetaDataMap; } }
    public static ChapterMetaDataManager Instance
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
    public ChapterMetaData GetMetaData(int id)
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


        if (nCount < 1)
        {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int index = 0; index < nCount; ++index)
        {
            ChapterMetaData data=new ChapterMetaData();
            
            if (!reader.getValue("ID", index, out data.mID))
                return false;
            if (!reader.getValue("OrderID", index, out data.mOrderID))
                return false;                 
            // The NameID cell is a localization key. The next line passes it through
            // LocalizationHelper and stores the result in place of the key.
            if (!reader.getValue("NameID", index, out data.mName))
                return false;
            data.mName = LocalizationHelper.GetValue(data.mName);
            if (!reader.getValue("Icon", index, out data.mIcon))
                return false;
            if (!reader.getValue("Background", index, out data.mBackground))
                return false;
            // LastChapter stores a chapter ID; nothing here checks that it refers to a loaded row.
            if (!reader.getValue("LastChapter", index, out data.mLastChapterID))
                return false;
            if (!reader.getValue("OpenedCondition", index, out data.mOpenedCondition))
                return false;
            if (!reader.getValue("OpenedParam", index, out data.mOpenedParam))
                return false;
            // Tips goes through the same localization step as the name.
            if (!reader.getValue("Tips", index, out data.mTips))
                return false;
            data.mTips = LocalizationHelper.GetValue(data.mTips);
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

    /// <summary>
    /// Builds a new list of every scene whose mChapterID equals the given ID, in the scene map's
    /// enumeration order. An unknown chapter, or a scene manager that has not been initialized,
    /// gives an empty list rather than null.
    /// </summary>
    public List<SceneMetaData> GetSmallLevelById(int id)
    {
        List<SceneMetaData> levels = new List<SceneMetaData>();
        foreach (var item in SceneMetaDataManager.Instance.MetaDataMap)
        {
            if (item.Value.mChapterID == id)
            {
                levels.Add(item.Value);
            }
        }
        return levels;
    }

    private void Dump()
    {
        Debug.Log("ChapterMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
