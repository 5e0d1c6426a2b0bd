// Stand-in for Prime31's MiniJSON extensions (global class MiniJsonExtensions, as src/MessageTranslate.cs
// calls it). The JSON work is done by LitJson: objects come back as Hashtable, arrays as ArrayList,
// numbers as int, long or double, and null, true and false as themselves.
using System.Collections;
using LitJson;

public static class MiniJsonExtensions
{
    public static string toJson(this Hashtable obj)
    {
        return JsonMapper.ToJson(obj);
    }

    /// <summary>Null when the text is null, is not JSON or is not an array.</summary>
    public static ArrayList arrayListFromJson(this string json)
    {
        if (json == null)
        {
            return null;
        }
        JsonData data;
        try
        {
            data = JsonMapper.ToObject(json);
        }
        catch (JsonException)
        {
            return null;
        }
        if (data == null || !data.IsArray)
        {
            return null;
        }
        return (ArrayList)ToPlain(data);
    }

    private static object ToPlain(JsonData data)
    {
        if (data == null)
        {
            return null;
        }
        if (data.IsArray)
        {
            ArrayList list = new ArrayList();
            for (int i = 0; i < data.Count; ++i)
            {
                list.Add(ToPlain(data[i]));
            }
            return list;
        }
        if (data.IsObject)
        {
            Hashtable table = new Hashtable();
            foreach (string key in data.Keys)
            {
                table[key] = ToPlain(data[key]);
            }
            return table;
        }
        if (data.IsString)
        {
            return (string)data;
        }
        if (data.IsInt)
        {
            return (int)data;
        }
        if (data.IsLong)
        {
            return (long)data;
        }
        if (data.IsDouble)
        {
            return (double)data;
        }
        return (bool)data;
    }
}
