/*
 * Loads the game config table into a string-to-string map of ID to Param on one shared instance,
 * which GameConfig reads. Init must succeed before any GameConfig property returns a configured
 * value.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameConfigMetaDataManager
{
    private const string META_DATA_FILE = "MetaData/GameConfigMetaData";

    private static GameConfigMetaDataManager mInstance = new GameConfigMetaDataManager();

    /// <summary>
    /// Public so GameConfig can read it directly. Values stay raw strings and are parsed only when
    /// a property is read.
    /// </summary>
    public Dictionary<string, string> mMetaDataMap = new Dictionary<string, string>();

    public static GameConfigMetaDataManager Instance
    {
        get
        {
            return mInstance;
        }
    }

    /// <summary>
    /// The map is not cleared first, so calling Init again meets the keys already stored and
    /// returns false at the duplicate check.
    /// </summary>
    public bool Init()
	{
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
            string id = string.Empty;
            if (!reader.getValue("ID", i, out id))
            {
                return false;
            }

            string param = string.Empty;
            if (!reader.getValue("Param", i, out param))
            {
                return false;
            }

			if (mMetaDataMap.ContainsKey(id))
			{
				Debug.LogError("meta data exist the same id :" + id);
				return false;
			}

            // Logs every key and value as it loads.
            Debug.Log(id + " , " + param);
			mMetaDataMap.Add(id, param);
		}

        Debug.Log("Success Load GameConfig ,count is " + mMetaDataMap.Count);

		return true;
	}
}
