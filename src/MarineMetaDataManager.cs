/*
 * Loads the marine table from the tab-separated resource MetaData/MarineMetaData into an id-keyed
 * map held by one eagerly created singleton. It also builds, for the current player, a list of gun
 * details for each marine. Init must run before InitGunInfoList, since InitGunInfoList looks up
 * each locked marine's default gun through that map. InitGunInfoList also reads
 * GunsDetailMetaDataManager and PlayerDataManager, and GetGunsData only searches what the latest
 * InitGunInfoList call built.
 */
using System.Collections.Generic;
using UnityEngine;

public class MarineMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/MarineMetaData";

    private static MarineMetaDataManager mInstance = new MarineMetaDataManager();

    private Dictionary<int, MarineMetaData> mMetaDataMap = new Dictionary<int, MarineMetaData>();

    /// <summary>
    /// Maps a marine id to that marine's guns. Each InitGunInfoList call replaces it with a new
    /// dictionary, so a reference taken earlier keeps the old lists.
    /// </summary>
    public Dictionary<int, List<GunsDetailMetaData>> mGunInfoDic = new Dictionary<int, List<GunsDetailMetaData>>();

    public Dictionary<int, MarineMetaData> MetaDataMap
    {
        get { return mMetaDataMap; }
    }

    private int Count
    {
        get { return mMetaDataMap.Count; }
    }

    public static MarineMetaDataManager Instance
    {
        get { return mInstance; }
    }

    public void Clear()
    {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// Returns null for an id that was not loaded, rather than throwing.
    /// </summary>
    public MarineMetaData GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }
        return mMetaDataMap[id];
    }

    /// <summary>
    /// Clears first, so calling it again rebuilds the map rather than merging into it. Any
    /// unreadable column aborts with false and leaves the rows read so far in the map. The Name,
    /// Arms and Get cells hold localization keys, which are replaced by their localized text.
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
            MarineMetaData data = new MarineMetaData();

            if (!tReader.getValue("ID", i, out data.mID))
            {
                return false;
            }
            if (!tReader.getValue("Name", i, out data.mName))
            {
                return false;
            }
            data.mName = LocalizationHelper.GetValue(data.mName);
            if (!tReader.getValue("Arms", i, out data.mDesignation))
            {
                return false;
            }
            data.mDesignation = LocalizationHelper.GetValue(data.mDesignation);
            if (!tReader.getValue("Get", i, out data.mDescription))
            {
                return false;
            }
            data.mDescription = LocalizationHelper.GetValue(data.mDescription);
            if (!tReader.getValue("Model", i, out data.mModel))
            {
                return false;
            }
            if (!tReader.getValue("Headportrait", i, out data.mHeadIcon))
            {
                return false;
            }
            if (!tReader.getValue("Professionalicon", i, out data.mProfessionIcon))
            {
                return false;
            }
            if (!tReader.getValue("RoleImage", i, out data.mRoleImage))
            {
                return false;
            }
            if (!tReader.getValue("DefaultEquipGun", i, out data.mDefaultEquipGun))
            {
                return false;
            }

            // A repeated ID is skipped without any log, so the first row with that ID wins.
            if (mMetaDataMap.ContainsKey(data.mID))
            {
                continue;
            }
            mMetaDataMap.Add(data.mID, data);
        }

        Dump();
        return true;
    }

    private void Dump()
    {
        Debug.Log("ChapterMetaData::Dump()");
        Debug.Log(string.Format("{0} level meta data has been loaded:", Count));
    }

    public string GetGunModel(MarineMetaData data)
    {
        return string.Empty;
    }

    /// <summary>
    /// The first pass groups the entry that item.Value[1] selects from each gun's detail map under
    /// its mMarineID. The second pass sets states. For a marine the player has no soldier for, only
    /// the gun whose id matches mDefaultEquipGun becomes Equip. For an owned marine, each gun found
    /// in gunList is swapped for its detail at the owned level and marked UnLock. It is then raised
    /// to Equip if any soldier has it as mEquipGunID.
    /// </summary>
    public void InitGunInfoList(List<Message_Login.ItemStruct> gunList)
    {
        mGunInfoDic = new Dictionary<int, List<GunsDetailMetaData>>();
        foreach (var item in GunsDetailMetaDataManager.Instance.MetaDataMap)
        {
            List<GunsDetailMetaData> gunDataList = new List<GunsDetailMetaData>();
            if (mGunInfoDic.ContainsKey(item.Value[1].mMarineID))
            {
                gunDataList = mGunInfoDic[item.Value[1].mMarineID];
                gunDataList.Add(item.Value[1]);
                mGunInfoDic[item.Value[1].mMarineID] = gunDataList;
            }
            else
            {
                gunDataList.Add(item.Value[1]);
                mGunInfoDic.Add(item.Value[1].mMarineID, gunDataList);
            }
        }

        foreach (var item in mGunInfoDic)
        {
            // A marine counts as locked when the player data has no soldier with its id.
            bool isLock = PlayerDataManager.Instance.mPlayerData.GetSoldier(item.Key) == null;
            for (int i = 0; i < item.Value.Count; i++)
            {
                if (isLock)
                {
                    MarineMetaData metaData = GetMetaData(item.Key);
                    if (item.Value[i].mID == metaData.mDefaultEquipGun)
                    {
                        item.Value[i].mEquipType = eGunEquipType.Equip;
                    }
                }
                else
                {
                    for (int j = 0; j < gunList.Count; j++)
                    {
                        if (item.Value[i].mID == gunList[j].mItemID)
                        {
                            // Example: gunList holds item 2001 at level 3, so the slot for 2001
                            // now holds the level-3 detail instead of the entry from the grouping
                            // pass.
                            item.Value[i] = GunsDetailMetaDataManager.Instance.GetMetaData(gunList[j].mItemID, gunList[j].mLevel);
                            item.Value[i].mEquipType = eGunEquipType.UnLock;
                            for (int k = 0; k < PlayerDataManager.Instance.mPlayerData.mSoldiers.Count; k++)
                            {
                                if (item.Value[i].mID == PlayerDataManager.Instance.mPlayerData.mSoldiers[k].mEquipGunID)
                                {
                                    item.Value[i].mEquipType = eGunEquipType.Equip;
                                }
                            }
                        }
                    }

                }
            }
        }
    }
    /// <summary>
    /// Does a linear search across every marine's list and returns the first gun with that id. It
    /// returns null when no gun matches, which includes any call before InitGunInfoList has run.
    /// </summary>
    public GunsDetailMetaData GetGunsData(int id)
    {
        foreach (var item in mGunInfoDic)
        {
            for (int i = 0; i < item.Value.Count; i++)
            {
                if (item.Value[i].mID == id)
                {
                    return item.Value[i];
                }
            }
        }
        return null;
    }

}
