using System;
using System.Collections;
using UnityEngine;
using System.Text;

/// <summary>
/// 消息(谷歌序列化,并打散成hashTable存储)发送类
/// </summary>
public class MessageForm
{
    string url = string.Empty;

    public MessageForm( )
    {
        this.url = string.Empty;
    }

    public MessageForm(System.Collections.Hashtable table)
        : this()
    {
        if (table == null) return;
        // Every value must be a string or the cast throws. Fields follow the Hashtable's
        // enumeration order, which is not insertion order.
        foreach (string key in table.Keys)
            AddField(key, (string)table[key]);
    }

    public void AddField(string key, string values)
    {
        if (!string.IsNullOrEmpty(url))
        {    // 码名value before	一定要&做链接
            url += "&";
        }
        else
        {
            url += "?";
        }

        // E.g. AddField("a", 1) followed by AddField("b", 2) gives ?a=1&b=2.
        url = url + UrlEncode(key) + "=" + UrlEncode(values);
    }
    public void AddField(string key, int values)
    {
        AddField(key, values.ToString());
    }

    public void AddField(string key, float values)
    {
        AddField(key, values.ToString());
    }
    public void AddField(string key, long values)
    {
        AddField(key, values.ToString());
    }

    public string GetData()
    {
        return url;
    }

    public string ToUrlEncode(string str)
    {
        StringBuilder sb = new StringBuilder();
        // Percent-encodes every byte, letters and digits included, from the platform default
        // encoding, e.g. A becomes %41.
        byte[] byStr = System.Text.Encoding.Default.GetBytes(str);
        for (int i = 0; i < byStr.Length; i++)
        {
            sb.Append(@"%" + byStr[i].ToString("x2"));
        }
        return (sb.ToString());
    }  

    public static string UrlEncode(string strCode)
    {
        return WWW.EscapeURL(strCode);
    }
}
