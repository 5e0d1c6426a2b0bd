/*
 * Persists byte arrays as files under Application.persistentDataPath, named by key, and stores
 * each array's length in PlayerPrefs under the key plus "_Length". LoadData needs both the file
 * and the length to read the data back. Strings are kept in PlayerPrefs only.
 */
using System.IO;
using UnityEngine;

public class LocalStorage
{
    public static bool SaveData(string key, byte[] data)
    {
        try
        {
            string destination = Application.persistentDataPath + "/" + key;
            using (FileStream file = File.Create(destination))
            {
                file.Write(data, 0, data.Length);
                file.Close();
                file.Dispose();
                // The length is recorded after the write, so a write that throws leaves any
                // earlier length entry in place.
                PlayerPrefs.SetInt(key + "_Length", data.Length); 
            }
        }
        catch (System.Exception e)
        {
            Debug.Log(e.ToString());
            return false;
        }
        Debug.Log("Success");
        return true;
    }

    public static byte[] LoadData(string key)
    {
        string destination = Application.persistentDataPath + "/" + key;
        Debug.Log(" LoadData " + destination);

        if (!File.Exists(destination))
            return null;

       int dataLength = PlayerPrefs.GetInt(key + "_Length", 0);
        // A missing length entry and a saved empty array both read as 0, and either one returns
        // null rather than an empty array.
        if (dataLength == 0)
        {
            return null;
        }

        byte[] data = new byte[dataLength];
        using (FileStream file = File.Open(destination, FileMode.Open))
        {
            file.Read(data, 0, dataLength);
            file.Close();
        }
        return data;
    }

    public static void Delete(string key)
    {
        string destination = Application.persistentDataPath + "/" + key;

        if (File.Exists(destination))
            File.Delete(destination);
    }

    /// <summary>
    /// Removes only the top-level files in the folder; the PlayerPrefs length entries and saved
    /// strings are left as they are.
    /// </summary>
    public static void DeleteAll()
    {
        string destination = Application.persistentDataPath + "/";
        string[] fs = Directory.GetFiles(destination);
        foreach (var f in fs)
        {
            File.Delete(f);
        }
    }

    #region String tool

    public static void SaveString(string key, string data)
    {
        PlayerPrefs.SetString(key, data);
    }

    public static string LoadString(string key, string defaultData)
    {
        return PlayerPrefs.GetString(key, defaultData);
    }

    #endregion

}
