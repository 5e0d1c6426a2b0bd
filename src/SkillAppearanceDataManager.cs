/*
 * Loads the SkillAppearance table into a two-level map, skill ID first and skill level second, so
 * one skill can have a row per level. Init clears the map, reads each row, localizes the name,
 * icon and description, and files the row under its skill and level. A repeated skill-and-level
 * pair or any failed read stops loading and returns false, leaving earlier rows in place. Lookups
 * go through the shared static instance and return null when either key is missing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 技能表形象数据管理
/// </summary>
public class SkillAppearanceDataManager {
    private const string META_DATA_FILE = "MetaData/SkillAppearance";
    /// <summary>
    /// The outer key is SkillId and the inner key is SkillLevel. For example, rows for skill 5 at
    /// levels 1 and 2 share one inner dictionary.
    /// </summary>
    private Dictionary<int, Dictionary<int, SkillAppearanceData>> mMetaDataMap = new Dictionary<int,Dictionary<int,SkillAppearanceData>>();

    public SkillAppearanceDataManager() {
    }

    private static SkillAppearanceDataManager mInstance = new SkillAppearanceDataManager();

    public Dictionary<int, Dictionary<int, SkillAppearanceData>> MetaDataMap {
        get { return mMetaDataMap; }
    }

    public static SkillAppearanceDataManager Instance {
        get { return mInstance; }
    }

    public void Clear() {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// 根据技能ID取形象数据 (默认第一级)
    /// </summary>
    public SkillAppearanceData GetMetaData(int id, int level = 1)
    {
        // Both keys must be present. An unknown skill, or a level that skill lacks, gives null; a
        // call without a level asks for level 1.
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }
        var metaDataMap = mMetaDataMap[id];
        if (!metaDataMap.ContainsKey(level))
        {
            return null;
        }

        return metaDataMap[level]; 
    }

    public bool Init() {
        Clear();

        TabTableReader reader = new TabTableReader();
        if (!reader.LoadFromFile(META_DATA_FILE)) {
            return false;
        }

        int nLineCount = reader.GetLineCount();
        if (nLineCount < 1) {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int index = 0; index < nLineCount; ++index) {
            SkillAppearanceData data = new SkillAppearanceData();

            if (!reader.getValue("SkillId", index, out data.mSkillID)) {
                return false;
            }

            if (!reader.getValue("SkillNameID", index, out data.mSkillName)) {
                return false;
            }

            if (!reader.getValue("SkillLevel", index, out data.mSkillLevel)) {
                return false;
            }

            // SkillNameID holds a localization key, and the name is replaced with its looked-up
            // text.
            data.mSkillName = LocalizationHelper.GetValue(data.mSkillName);

            if (!reader.getValue("SkillIcon", index, out data.mSkillIcon)) {
                return false;
            }

            // The icon string goes through LocalizationHelper as well, so mSkillIcon stores what
            // that lookup returns for the table's value.
            data.mSkillIcon = LocalizationHelper.GetValue(data.mSkillIcon);

            if (!reader.getValue("SkillAnimation_1", index, out data.mSkillAnimation_1)) {
                return false;
            }

            if (!reader.getValue("SkillMusic1", index, out data.mSkillMusic_1)) {
                return false;
            }

            if (!reader.getValue("SkillAnimation_2", index, out data.mSkillAnimation_2)) {
                return false;
            }

            if (!reader.getValue("SkillMusic2", index, out data.mSkillMusic_2)) {
                return false;
            }

            if (!reader.getValue("SkillAnimation_3", index, out data.mSkillAnimation_3)) {
                return false;
            }

            if (!reader.getValue("SkillMusic3", index, out data.mSkillMusic_3)) {
                return false;
            }

            if (!reader.getValue("SkillAnimation_4", index, out data.mSkillAnimation_4)) {
                return false;
            }

            if (!reader.getValue("SkillMusic4", index, out data.mSkillMusic_4)) {
                return false;
            }

			if (!reader.getValue("Hitted", index, out data.mHitted)) {
				return false;
			}

            if (!reader.getValue("SkillTipsID", index, out data.mDescription)) {
                return false;
            }

            if (!reader.getValue("AppearEffects", index, out data.mAppearEffect)) {
                return false;
            }

            if (!reader.getValue("DisappearEffects", index, out data.mDisappearEffect)) {
                return false;
            }

            // SkillTipsID holds a key, and mDescription becomes its localized text.
            data.mDescription = LocalizationHelper.GetValue(data.mDescription);

            // A skill seen before gets the new level added to its existing inner map. Repeating a
            // level, such as two rows for skill 5 level 2, fails the load.
            if (mMetaDataMap.ContainsKey(data.mSkillID)) {
                var metaDataMap = mMetaDataMap[data.mSkillID];
                if (metaDataMap.ContainsKey(data.mSkillLevel))
                {
                    Debug.LogError("meta data exist the same level :" + data.mSkillLevel);
                    return false;
                }
                metaDataMap.Add(data.mSkillLevel,data);
            }
            else
            {
                // This is the first row for this skill, so a fresh inner map holding just this
                // level is added under the skill ID.
                Dictionary<int, SkillAppearanceData> map = new Dictionary<int, SkillAppearanceData>();
                if (map.ContainsKey(data.mSkillLevel))
                {
                    Debug.LogError("meta data exist the same level :" + data.mSkillLevel);
                    return false;
                }
                map.Add(data.mSkillLevel, data);
                mMetaDataMap.Add(data.mSkillID, map);
            }
        }

        Dump();
        return true;
    }

    /// <summary>
    /// Counts distinct skill IDs, not rows. Rows (5,1), (5,2) and (7,1) give 2, so the Dump message
    /// reports skills.
    /// </summary>
    private int Count {
        get { return mMetaDataMap.Count; }
    }

    private void Dump() {
        Debug.Log("SkillAppearanceData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
