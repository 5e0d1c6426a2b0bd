/*
 * Loads the SignMetaData table into a dictionary keyed by row ID, served through a shared static
 * instance. Init clears the map, reads the month, day, reward and VIP columns of every row, and
 * casts RewardType to the enum. The first failed read or repeated ID returns false and leaves
 * earlier rows in the map.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// SignMetaData管理
/// </summary>
public class SignMetaDataManager {
    private const string META_DATA_FILE = "MetaData/SignMetaData";
    /// <summary>
    /// Keyed by the ID column; filled by Init and emptied by Clear.
    /// </summary>
    private Dictionary<int, SignMetaData> mMetaDataMap = new Dictionary<int, SignMetaData>();

    public SignMetaDataManager() {}

    private static SignMetaDataManager mInstance = new SignMetaDataManager();

    public Dictionary<int, SignMetaData> MetaDataMap {
        get { return mMetaDataMap; }
    }

    public static SignMetaDataManager Instance {
        get {return mInstance;}
    }

    public void Clear() {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// Returns null for an unknown ID or before Init has run.
    /// </summary>
    public SignMetaData GetMetaData(int id) {
        if( !mMetaDataMap.ContainsKey(id) ) {
            return null;
        }

        return mMetaDataMap[id];
    }

    public bool Init() {
        Clear();

        TabTableReader reader = new TabTableReader();
        if( !reader.LoadFromFile(META_DATA_FILE) ) {
            return false;
        }

        int nLineCount = reader.GetLineCount();
        // An empty table is treated as a load failure.
        if( nLineCount < 1 ) {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for( int index = 0; index < nLineCount; ++index ) {
            SignMetaData data = new SignMetaData();

            if( !reader.getValue("ID", index, out data.mID) ) {
                return false;
            }
            if( !reader.getValue("Month", index, out data.mMonth) ) {
                return false;
            }
            if( !reader.getValue("Day", index, out data.mDay) ) {
                return false;
            }
            // The None starting value is never seen, because getValue takes the variable as an out
            // argument and must assign it before returning.
            int rewardType = (int)SignMetaData.eRewardType.None;
            if( !reader.getValue("RewardType", index, out rewardType) ) {
                return false;
            }
            // Cast without a range check, so a table number outside the enum's members is kept as
            // is.
            data.mType = (SignMetaData.eRewardType)rewardType;
            if( !reader.getValue("Parameters", index, out data.mParam) ) {
                return false;
            }
            if( !reader.getValue("RewardNumber", index, out data.mNum) ) {
                return false;
            }
            if( !reader.getValue("VipLevel", index, out data.mVipLevel) ) {
                return false;
            }
            if( !reader.getValue("RewardMultiple", index, out data.mMultiple) ) {
                return false;
            }
            // Checked after all columns are read; a second row with the same ID fails the whole
            // load.
            if( mMetaDataMap.ContainsKey(data.mID) ) {
                Debug.LogError("meta data exist the same id :" + data.mID);
                return false;
            }

            mMetaDataMap.Add(data.mID, data);
        }

        Dump();
        return true;
    }

    private int Count {
        get { return mMetaDataMap.Count; }
    }

    private void Dump() {
        Debug.Log("NewbieLevelGuideMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }
}
