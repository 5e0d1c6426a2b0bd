/*
 * Loads the camera table from MetaData/CameraMetaData into a map keyed by ID and exposes it
 * through one shared instance. For each row, Init reads the ID, zoom size, move time and
 * horizontal position. It fails at the first unreadable column or repeated ID, and rows added
 * before that point stay in the map. GetMetaData returns null for any ID that was not loaded.
 */
using System.Collections.Generic;
using UnityEngine;
public class CameraMetaDataManager
{
    const string META_DATA_FILE = @"MetaData/CameraMetaData";
    private Dictionary<int, CameraMetaData> mMetaDataMap = new Dictionary<int, CameraMetaData>();

    private static CameraMetaDataManager mInstance = new CameraMetaDataManager();
    public Dictionary<int, CameraMetaData> MetaDataMap { get { return mMetaDataMap; } }
    public static CameraMetaDataManager Instance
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
    public CameraMetaData GetMetaData(int id)
    {
        if (!mMetaDataMap.ContainsKey(id))
        {
            return null;
        }
        return mMetaDataMap[id];
    }

    public bool Init()
    {
        // Clearing first lets Init reload the table without old entries being counted as
        // duplicates.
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
            CameraMetaData data=new CameraMetaData();            
            if (!reader.getValue("ID", index, out data.mID))
                return false;
            // The CameraZoom column fills mSize and CameraMoveTime fills mTime.
            if (!reader.getValue("CameraZoom", index, out data.mSize))
                return false;
            if (!reader.getValue("CameraMoveTime", index, out data.mTime))
                return false;

            // The start value 2 is replaced by the value read. The cell is cast to eCameraPos, so
            // 0, 1 and 2 give Left, Mid and Right, and any other number gives an unnamed value.
            int dir = 2;
            if (!reader.getValue("CameraMoveX", index, out dir))
                return false;
            data.mPosition = (CameraMetaData.eCameraPos)dir;            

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

    private void Dump()
    {
        Debug.Log("SkillSetConfigData::Dump()");
        Debug.Log(string.Format("{0} CameraMetaData meta data has been loaded:", Count));
    }
}
