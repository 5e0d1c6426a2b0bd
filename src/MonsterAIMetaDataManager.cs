/*
 * Loads the AI config table MetaData/AiConfig into a two-level map, from AI id to behavior type as
 * an int to one row. One eagerly created singleton holds the map, and Init clears and refills it.
 * The lookups return null, or an empty dictionary, for ids that were not loaded. One AI id thus
 * groups several behaviors, each at most once.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonsterAIMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/AiConfig";
    private static MonsterAIMetaDataManager mInstance = new MonsterAIMetaDataManager();
    /// <summary>
    /// Example: rows (AiId 3, behavior 4) and (AiId 3, behavior 5) give an outer key 3 whose inner
    /// map has the keys 4 and 5.
    /// </summary>
    private Dictionary<int, Dictionary<int, MonsterAIMetaData>> mMetaDataMap = new Dictionary<int, Dictionary<int, MonsterAIMetaData>>();

    public Dictionary<int, Dictionary<int, MonsterAIMetaData>> MetaDataMap
    {
        get { return mMetaDataMap; }
    }

    public static MonsterAIMetaDataManager Instance
    {
        get { return mInstance; }
    }

    public void Clear()
    {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// behaviourId defaults to 1, the ToHomeDirectionAttack value. The method returns null if
    /// either key is missing.
    /// </summary>
    public MonsterAIMetaData GetMetaData(int id, int behaviourId = 1)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }

        if (!mMetaDataMap[id].ContainsKey(behaviourId))
        {
            return null;
        }

        return mMetaDataMap[id][behaviourId];
    }

    /// <summary>
    /// For an unknown id the returned empty dictionary is new and not stored, so adding to it does
    /// not change the map.
    /// </summary>
    public Dictionary<int, MonsterAIMetaData> GetMonsterAIDataList(int nID)
    {
        if (!mMetaDataMap.ContainsKey(nID))
        {
            return new Dictionary<int, MonsterAIMetaData>();
        }

        return mMetaDataMap[nID];
    }

    /// <summary>
    /// Any unreadable column returns false and leaves the rows already read in the map.
    /// </summary>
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
            MonsterAIMetaData data = new MonsterAIMetaData();
            if (!tReader.getValue("AiId", i, out data.mAiId))
            {
                return false;
            }
            int nTriggerType = -1;
            if (!tReader.getValue("AiTriggerType", i, out nTriggerType))
            {
                return false;
            }
            // The cast does no range check, so a table number outside the enum is kept as it is.
            data.mAiTriggerType = (MonsterAIMetaData.eAiTriggerType)nTriggerType;

            if (!tReader.getValue("AiTriggerParameter", i, out data.mAiTriggerParameter))
            {
                return false;
            }

            int nBehaviourType = -1;
            if (!tReader.getValue("AiBehaviorType", i, out nBehaviourType))
            {
                return false;
            }
            data.mAiBehaviorType = (MonsterAIMetaData.eAiBehaviorType)nBehaviourType;

            if (!tReader.getValue("AiBehaviorParameter", i, out data.mAiBehaviorParameter))
            {
                return false;
            }

            if (!tReader.getValue("AiTime", i, out data.mAiTime))
            {
                return false;
            }

            if (!tReader.getValue("AiBuff", i, out data.mAiBuff))
            {
                return false;
            }

            if (!tReader.getValue("AiBreak", i, out data.mAiBreak))
            {
                return false;
            }

            // A second row with the same AiId and behavior type logs an error and fails the whole
            // load.
            if (mMetaDataMap.ContainsKey(data.mAiId))
            {
                Dictionary<int, MonsterAIMetaData> dicData = mMetaDataMap[data.mAiId];
                if (dicData.ContainsKey((int)data.mAiBehaviorType))
                {
                    Debug.LogError("meta data exist the same level :" + (int)data.mAiBehaviorType);
                    return false;
                }
                dicData.Add((int)data.mAiBehaviorType, data);

                continue;
            }
            else
            {
                Dictionary<int, MonsterAIMetaData> dicData = new Dictionary<int, MonsterAIMetaData>();
                if (dicData.ContainsKey((int)data.mAiBehaviorType))
                {
                    Debug.LogError("meta data exist the same level :" + (int)data.mAiBehaviorType);
                    return false;
                }
                dicData.Add((int)data.mAiBehaviorType, data);

                mMetaDataMap.Add(data.mAiId, dicData);
            }
        }

        Dump();
        return true;
    }

    /// <summary>
    /// Counts distinct AiIds, not rows.
    /// </summary>
    private int Count
    {
        get { return mMetaDataMap.Count; }
    }

    private void Dump()
    {
        Debug.Log("MonsterAIMetaData::Dump()");
        Debug.Log(string.Format("{0} MonsterAI meta data has been loaded:", Count));
    }
}
