/*
 * Loads the SceneMetaData table into a dictionary keyed by each row's ID and serves lookups from
 * it through a shared static instance. Init must run before GetMetaData returns anything. It
 * clears the map, reads every row column by column through TabTableReader, localizes Name and
 * Description, and rejects duplicate IDs. Any failed read stops loading at once and returns false,
 * leaving rows added earlier in the map. MetaDataMap hands out the live dictionary, so changes
 * made through it are seen by every caller.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneMetaDataManager {
    private const string META_DATA_FILE = "MetaData/SceneMetaData";
    /// <summary>
    /// Keyed by each row's ID column; filled only by Init and emptied by Clear.
    /// </summary>
    private Dictionary<int, SceneMetaData> mMetaDataMap = new Dictionary<int, SceneMetaData>();

    public SceneMetaDataManager() {}

    /// <summary>
    /// Created eagerly when the type initializes. The public constructor still allows separate
    /// instances, which do not share this map.
    /// </summary>
    private static SceneMetaDataManager mInstance = new SceneMetaDataManager();

    public Dictionary<int, SceneMetaData> MetaDataMap {
        get { return mMetaDataMap; }
    }

    public static SceneMetaDataManager Instance {
        get { return mInstance; }
    }

    public void Clear() {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// Returns null for an ID that was not loaded, which covers every ID before Init has run or
    /// after Clear.
    /// </summary>
    public SceneMetaData GetMetaData(int id) {
        if ( !mMetaDataMap.ContainsKey(id) ) {
            return null;
        }

        return mMetaDataMap[id];
    }

    public bool Init() {
        // Clearing first lets Init be called again to reload. Without it, the second pass would
        // hit the duplicate-ID check on the first row.
        Clear();

        TabTableReader reader = new TabTableReader();
        if ( !reader.LoadFromFile(META_DATA_FILE) ) {
            return false;
        }

        int nLineCount = reader.GetLineCount();
        // An empty table counts as failure, so a successful Init always leaves at least one entry.
        if ( nLineCount < 1 ) {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for ( int index = 0; index < nLineCount; ++index ) {
            SceneMetaData data = new SceneMetaData();

            // Each getValue writes straight into a field of the new row. A false result abandons
            // the whole load, and rows added on earlier iterations stay in the map.
            if ( !reader.getValue("ID", index, out data.mID) ) {
                return false;
            }

            if ( !reader.getValue("ChapterId", index, out data.mChapterID) ) {
                return false;
            }

            if ( !reader.getValue("Name", index, out data.mName) ) {
                return false;
            }

            // The table holds a localization key here; it is replaced by the text
            // LocalizationHelper returns, so mName holds display text from this point on.
            data.mName = LocalizationHelper.GetValue(data.mName);

            if ( !reader.getValue("Description", index, out data.mDescription) ) {
                return false;
            }

            data.mDescription = LocalizationHelper.GetValue(data.mDescription);

            if ( !reader.getValue("Icon", index, out data.mIcon) ) {
                return false;
            }

            if ( !reader.getValue("Background", index, out data.mBackground) ) {
                return false;
            }

            if ( !reader.getValue("Scenery", index, out data.mScenery) ) {
                return false;
            }

            if ( !reader.getValue("Prospect", index, out data.mProspect) ) {
                return false;
            }

            if ( !reader.getValue("Ground", index, out data.mGround) ) {
                return false;
            }

            if ( !reader.getValue("BuildModeling", index, out data.mBuildModeling) ) {
                return false;
            }

            if ( !reader.getValue("BuildMamaged", index, out data.mBuildMamaged) ) {
                return false;
            }

            if ( !reader.getValue("BuildMamagedDelay", index, out data.mBuildMamagedDelay) ) {
                return false;
            }

            if ( !reader.getValue("BuildMamagedEffect", index, out data.mBuildMamagedEffect) ) {
                return false;
            }

            if ( !reader.getValue("BuildCollapse", index, out data.mBuildCollapse) ) {
                return false;
            }

            if ( !reader.getValue("BuildCollapseDelay", index, out data.mBuildCollapseDelay) ) {
                return false;
            }

            if ( !reader.getValue("BuildCollapseEffect", index, out data.mBuildCollapseEffect) ) {
                return false;
            }

            if ( !reader.getValue("CostEnergy", index, out data.mCostEnergy) ) {
                return false;
            }

            if ( !reader.getValue("GeneratorIDList", index, out data.mGeneratorIDList) ) {
                return false;
            }

            if ( !reader.getValue("AwardId", index, out data.mAwardID) ) {
                return false;
            }

            if ( !reader.getValue("OpenedParam", index, out data.mOpenedParam) ) {
                return false;
            }

            if ( !reader.getValue("CameraPosition", index, out data.mCameraPosition) ) {
                return false;
            }

            if ( !reader.getValue("RatedTime", index, out data.mRatedTime) ) {
                return false;
            }

            // The First, Second and Thirdly columns fill mFirStarScore, mSecStarScore and
            // mThdStarScore, in that order.
            if ( !reader.getValue("First", index, out data.mFirStarScore) ) {
                return false;
            }

            if ( !reader.getValue("Second", index, out data.mSecStarScore) ) {
                return false;
            }

            if ( !reader.getValue("Thirdly", index, out data.mThdStarScore) ) {
                return false;
            }

            if ( !reader.getValue("MaxScore", index, out data.mMaxScore) ) {
                return false;
            }

            if ( !reader.getValue("MaxGold", index, out data.mMaxGold) ) {
                return false;
            }

            if ( !reader.getValue("BackMusic", index, out data.mMusciID) ) {
                return false;
            }

			if ( !reader.getValue("InfoImage", index, out data.mInfoImage) ) {
				return false;
			}

			if ( !reader.getValue("MonsterAppearanceId", index, out data.mMonsterAppearanceId)) {
				return false;
			}

			if ( !reader.getValue("Exp", index, out data.mSceneExp) ) {
				return false;
			}

            // The duplicate check runs only after every column is read. For example, two rows with
            // ID 101 make Init return false on the second one.
            if ( mMetaDataMap.ContainsKey(data.mID) ) {
                Debug.LogError("meta data exist the same id :" + data.mID);
                return false;
            }

            mMetaDataMap.Add(data.mID, data);
        }

        // Dump runs only when every row loaded. It logs the entry count, which equals the row
        // count because duplicates are rejected.
        Dump();
        return true;
    }

    /// <summary>
    /// Number of distinct IDs in the map.
    /// </summary>
    private int Count {
        get { return mMetaDataMap.Count; }
    }

    private void Dump() {
        Debug.Log("CreatureMetaDataManager::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }

}
