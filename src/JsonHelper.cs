/*
 * Reads typed values out of a Hashtable parsed from JSON, returning a caller-supplied default when
 * the key is missing, the value is null, or its text fails to parse. The numeric getters call
 * ToString on the stored object and parse that text, so the stored type need not match the
 * requested one. Nested objects and arrays come back as Hashtable and ArrayList, or as null when
 * they are absent or of another type.
 */
using System.Collections;
using UnityEngine;

public static class JsonHelper
{
    public static bool GetBoolValue(Hashtable jsonTable, string key, bool defaultValue)
    {
        // A stored boolean is returned as is; other values go through the int parser, so any
        // non-zero integer is true. Text like "true" fails int.Parse and falls back to the default.
        if (jsonTable.ContainsKey(key) && jsonTable[key] is bool)
            return (bool)jsonTable[key];
        // The bool default is passed as 1 or 0, so a missing or unparsable value comes back
        // unchanged after the zero test below.
        int temResult = GetIntValue(jsonTable, key, defaultValue ? 1 : 0);
        return (0 == temResult) ? false : true;
    }

    public static int GetIntValue(Hashtable jsonTable, string key, int defaultValue)
    {
        if (!jsonTable.ContainsKey(key))
        {
            return defaultValue;
        }

        // A key that is present with a null value is logged as a warning, while a missing key
        // returns the default without logging.
        if (null == jsonTable[key])
        {
            Debug.LogWarning("Invalid value in the json table with key: " + key);
            return defaultValue;
        }

        string value = jsonTable[key].ToString();

        if (null == value)
            return defaultValue;

        int result = defaultValue;

        // Parsing goes through text, so a stored integer 7 and the string "7" both yield 7. Text
        // such as "7.5", or a number beyond the int range, throws; the exception is caught and the
        // default is returned.
        try
        {
            result = int.Parse(value);
        }
        catch
        {
            return defaultValue;
        }

        return result;
    }

    public static float GetFloatValue(Hashtable jsonTable, string key, float defaultValue)
    {
        if (!jsonTable.ContainsKey(key))
        {
            return defaultValue;
        }

        if (null == jsonTable[key])
        {
            Debug.LogError("Invalid value in the json table with key: " + key);
            return defaultValue;
        }

        string value = jsonTable[key].ToString();

        if (null == value)
            return defaultValue;

        float result = defaultValue;

        try
        {
            // float.Parse reads the text with the current culture, so the decimal separator it
            // accepts depends on the device settings.
            result = float.Parse(value);
        }
        catch
        {
            return defaultValue;
        }

        return result;
    }

    public static long GetLongValue(Hashtable jsonTable, string key, long defaultValue)
    {
        if (!jsonTable.ContainsKey(key))
        {
            return defaultValue;
        }

        if (null == jsonTable[key])
        {
            Debug.LogError("Invalid value in the json table with key: " + key);
            return defaultValue;
        }

        string value = jsonTable[key].ToString();

        if (null == value)
            return defaultValue;

        long result = defaultValue;

        try
        {
            // Integer text beyond the int range but within the long range parses here, for example
            // "5000000000".
            result = long.Parse(value);
        }
        catch
        {
            return defaultValue;
        }

        return result;
    }

    public static string GetStringValue(Hashtable jsonTable, string key, string defaultValue)
    {
        if (!jsonTable.ContainsKey(key))
        {
            return defaultValue;
        }

        if (null == jsonTable[key])
        {
            Debug.LogWarning("Invalid value in the json table with key: " + key);
            return defaultValue;
        }

        // Any non-null value is returned as its ToString text, so a stored number comes back as
        // its digits.
        return jsonTable[key].ToString();
    }

    public static double GetDoubleValue(Hashtable jsonTable, string key, double defaultValue)
    {
        if (!jsonTable.ContainsKey(key))
        {
            return defaultValue;
        }

        if (null == jsonTable[key])
        {
            Debug.LogError("Invalid value in the json table with key: " + key);
            return defaultValue;
        }

        string value = jsonTable[key].ToString();

        if (null == value)
            return defaultValue;

        double result = defaultValue;

        try
        {
            result = double.Parse(value);
        }
        catch
        {
            return defaultValue;
        }

        return result;
    }

    public static Hashtable GetJsonTable(Hashtable jsonTable, string key)
    {
        if (!jsonTable.ContainsKey(key))
        {
            return null;
        }

        if (null == jsonTable[key])
        {
            Debug.LogError("The value in the json table with key: " + key + " is null");
            return null;
        }

        // The value must itself be a JSON object; a string or an array at this key logs an error
        // and returns null.
        Hashtable resultTable = jsonTable[key] as Hashtable;

        if (null == resultTable)
        {
            Debug.LogError("Fail to get hashtable form hashtable with key:" + string.Format("{0}", key));
            return null;
        }

        return resultTable;
    }

    public static ArrayList GetArrayList(Hashtable jsonTable, string key)
    {
        if (!jsonTable.ContainsKey(key))
        {
            return null;
        }

        if (null == jsonTable[key])
        {
            Debug.LogError("The value in the json table array with key: " + key + " is null");
            return null;
        }

        // A value that is not an array is logged only at info level before null is returned.
        ArrayList resultTable = jsonTable[key] as ArrayList;

        if (null == resultTable)
        {
            Debug.Log("Fail to get array list form hashtable with key:{0}" + key);
            return null;
        }

        return resultTable;
    }
}
