/*
 * Static helpers that turn strings into numbers, bools, vectors and comma-separated lists, and
 * that measure and cut mixed CJK and Latin text by display width. The parsers return a default, a
 * partial list or null instead of throwing. The width helpers share one rule built from IsChinese
 * and IsCapital: a matching character counts 2 width units (or CapitalLetterPixel in the pixel
 * helpers), and any other character counts 1. SubStringChinese builds on GetStringCount, and
 * SetLineFeed builds on both to wrap text into lines.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
using System;



public static class StringHelper
{
    public const string NULL_STR = "";
    /// <summary>
    /// Width given to wide characters by GetPixelLength and SubStringPixel; at 1 they count like
    /// any other character, so a pixel length equals lable.Length.
    /// </summary>
    private static int CapitalLetterPixel = 1;
    public static int StringToInt(string str, int defaultValue)
    {
        try
        {
            // Any parse failure, including null, empty or out-of-range text, is swallowed and
            // defaultValue is returned; the long and double versions below follow the same rule.
            return int.Parse(str);
        }
        catch {}

        return defaultValue;
    }

    public static long StringToLong(string str, long defaultValue)
    {
        try
        {
            return long.Parse(str);
        }
        catch {}

        return defaultValue;
    }

    public static float StringToFloat(string str, float defaultValue)
    {
        try
        {
            // float.Parse reads the decimal separator from the current culture, so "1.5" can fail
            // and yield defaultValue where the separator is a comma.
            return float.Parse(str);
        }
        catch {}

        return defaultValue;
    }

    public static double StringToDouble(string str, double defaultValue)
    {
        try
        {
            return double.Parse(str);
        }
        catch {}

        return defaultValue;
    }

    public static bool StringToBool(string str, bool defaultValue)
    {
        try
        {
            // Only integer text is accepted: "0" gives false, any other integer such as "2" or
            // "-1" gives true, and "true" fails to parse and returns defaultValue.
            int value = int.Parse(str);
            return (0 != value);
        }
        catch {}

        return defaultValue;
    }

    public static string Vector3ToString(Vector3 v3)
    {
        // Comma-joined x,y,z, the layout StringToVector3 splits on.
        return string.Format("{0},{1},{2}", v3.x, v3.y, v3.z);
    }

    public static Vector3 StringToVector3(string str, Vector3 defaultValue)
    {
        List<float> values = StringToFloatList(str);
        // Exactly three parsable pieces are required: "1,2" or "1,2,3,4" log an error and return
        // defaultValue, as does any piece that fails float parsing, since StringToFloatList then
        // returns null.
        if(values == null || values.Count != 3)
        {
            Debug.LogError(string.Format("Fail to parse vector3 from string:{0}, use {1} instead", str, defaultValue.ToString()));
            return defaultValue;
        }

        Vector3 result;
        result.x = values[0];
        result.y = values[1];
        result.z = values[2];
        
        return result;
    }

    public static List<int> StringToIntList(string str)
    {
        List<int> result = new List<int>();
        if(!StringToIntList(str, result))
        {
            // On failure the numbers parsed before the bad piece are still returned, and only the
            // input is logged.
            Debug.Log(str + string.Empty);
        }

		return result;
    }
    
    public static bool StringToIntList(string str, List<int> result)
    {
        // Empty input succeeds with nothing added, and empty pieces are skipped, so "1,,2" adds 1
        // and 2. A bad piece stops parsing: "1,x,3" leaves 1 in result and returns false.
        if (str.Length == 0)
        {
            return true;
        }

        string[] subStrings;
        int currValue;
        int idx;
        try
        {
            subStrings = str.Split(',');
            for (idx = 0; idx < subStrings.Length; ++idx)
            {
                if (string.Empty == subStrings[idx])
                {
                    continue;
                }
                currValue = int.Parse(subStrings[idx]);
                result.Add(currValue);
            }
            return true;
        }
        catch { }
        return false;
    }
    
    public static List<string> StringToStringList(string str)
    {
        List<string> result;
        
        try
        {
            result = new List<string>();
            // Pieces are kept as they are, empties included: "a,,b" gives a, empty, b. Null is
            // returned only when Split throws, as it does for a null str.
            string[] subStrings = str.Split(',');
            
            for (int i = 0; i < subStrings.Length; ++i)
            {   
                result.Add(subStrings[i]);
            }
            return result;
        }
        catch { }
        return null;
    }
    
    public static List<float> StringToFloatList(string str)
    {
        try
        {
            List<float> result = new List<float>();
            // Empty pieces are not skipped here, so an empty string or a trailing comma makes
            // float.Parse throw and the whole call returns null.
            string[] subStrings = str.Split(',');
            foreach (string subString in subStrings)
            {
                float currValue = float.Parse(subString);
                result.Add(currValue);
            }
            return result;
        }
        catch { }
        return null;
    }
    
    public static List<long> StringToLongList(string str)
    {
        try
        {
            List<long> result = new List<long>();
            // Same rule as StringToFloatList: any unparsable piece, including an empty one,
            // returns null.
            string[] subStrings = str.Split(',');
            foreach (string subString in subStrings)
            {
                long currValue = long.Parse(subString);
                result.Add(currValue);
            }
            return result;
        }
        catch { }
        return null;
    }

    // 取本地化字符
    public static string GetLocalizableString(string path)
    {
        // Appends the saved "language" preference as a suffix: path "ui/title" with language "en"
        // becomes "ui/title_en"; with no saved value the path is returned unchanged.
        string language = PlayerPrefs.GetString("language", string.Empty);
        if (language != string.Empty)
        {
            return path + "_" + language;
        }
        else
        {
            return path;
        }
    }

    /// <summary>
    /// 兼容中英文截取字符串
    /// </summary>
    public static string SubStringChinese(string str, int startidx, int len)
    {
        // startidx and len are in width units (wide characters 2, others 1), not character
        // indexes. Trace "ab中c", 1, 3: the total width is 5; 'a' moves curLen to 1, 'b' starts the
        // copy (totalLen 1), '中' is appended and brings totalLen to 3, and 3 + 1 >= 3 stops it,
        // giving "b中". A start at or past the total width gives an empty string.
        int strLen = GetStringCount(str);
        if (startidx + 1 > strLen)
            return string.Empty;
        int curLen = 0;
        int totalLen = 0;
        int frontPixel = 0;
        bool strCached = false;
        string retstr = string.Empty;
        for (int i = 0; i < str.Length; i++)
        {
            char c = str[i];
            if (curLen >= startidx)
            {
                retstr += c;
                strCached = true;
            }
            if (IsChinese(c) || IsCapital(c))
            {
                frontPixel = 2;
            }
            else
            {
                frontPixel = 1;
            }
            curLen = curLen + frontPixel;
            if (strCached)
            {
                totalLen = totalLen + frontPixel;
                // With only narrow characters a piece holds len - 1 of them; a final wide
                // character can bring it to len units.
                if (totalLen + 1 >= len)
                {
                    break;
                }
            }
        }
        return retstr;
    }

    /// <summary>
    /// 获得字符长度（中英文区分）
    /// </summary>
    public static int GetStringCount(string lable)
    {
        int retLen = 0;
        for (int i = 0; i < lable.Length; i++)
        {
            char c = lable[i];
            if (IsChinese(c) || IsCapital(c))
            {
                retLen += 2;
            }
            else
            {
                retLen++;
            }
        }
        return retLen;
    }

    //获得字符长度按像素算
    public static int GetPixelLength(string lable)
    {
        int retLen = 0;
        for (int i = 0; i < lable.Length; i++)
        {
            char c = lable[i];
            if (IsChinese(c) || IsCapital(c))
            {
                retLen += CapitalLetterPixel;
            }
            else
            {
                retLen ++;
            }
        }
        return retLen;
    }

    //自定义截取像素子字符串规则
    public static string SubStringPixel(string label, int index, int subLength)
    {
        // The width check uses pixel lengths while index is a character position; with
        // CapitalLetterPixel at 1 the two agree. When index + subLength exceeds the width, an
        // error is logged and the whole label is returned.
        int totalLength = GetPixelLength(label);
        if (totalLength < index + subLength)
        {
            Debug.LogError("Error : ");
            return label;
        }

        int curLen = 0;
        StringBuilder txt = new StringBuilder();
        for (int i = index; i < label.Length; i++)
        {
            char c = label[i];
            if (IsChinese(c) || IsCapital(c))
            {
                curLen += CapitalLetterPixel;
            }
            else
            {
                curLen ++;
            }
            // A character that would push curLen past subLength is dropped and the loop ends:
            // "abcdef", 2, 3 gives "cde".
            if (curLen > subLength)
            {
                break;
            }
            txt.Append(c);
        }

        return txt.ToString();
    }

    /// <summary>
	/// 是否是汉字
	/// </summary>
	public static bool IsChinese(char c)
    {
        // U+4E00 to U+9FA5 lies within the CJK Unified Ideographs block.
        return (c >= 0x4E00 && c <= 0x9FA5);
    }

	//是不是大写英文字母
	public static bool IsCapital(char c)
	{
		return (c >= 0x3B && c <= 0x5A);
	}

	//获得字符串长度
	public static int getLengthb(string str)
    {
        // Counts bytes under Encoding.Default, so the result depends on the runtime's default
        // encoding and not on display width.
        return Encoding.Default.GetByteCount(str);
    }

    //强制换行
    public static string SetLineFeed(string Lable, int lineCount)
    {
        string strResult = string.Empty;
        int allcount = GetStringCount(Lable);
        int n = 0;
        int i = 0;
        
        // i counts the width units already emitted. Each pass takes one piece from
        // SubStringChinese starting at i and advances i by that piece's width. Trace "abcdef", 4:
        // the first piece is "abc" (3 units, because a piece of width len holds len - 1 narrow
        // characters), the second is "def", giving "abc\ndef\n".
        while (i < allcount)
        {
            n++;
            if (i + lineCount > allcount)
            {
                // Near the end lineCount becomes the remaining width plus one, which lets
                // SubStringChinese's len - 1 rule take the rest; the changed value carries into
                // later passes.
                lineCount = allcount - i + 1;
            }
            string tmpLable = SubStringChinese(Lable, i, lineCount);
            strResult += tmpLable + "\n";
            i += GetStringCount(tmpLable);
            
        }

        return strResult; 
    }

    public static string SubStringChineseAndEnglish(string Lable, int MaxCount)
    {
        int curCount = 0;
        string strResult = string.Empty;

        // Text whose full width fits within MaxCount is returned unchanged.
        if (MaxCount >= GetStringCount(Lable))
            return Lable;

        float curLen = 0;
        // Here wide characters count 2 and others 1.5, and characters are taken while the running
        // total is below MaxCount, so the last one may overshoot: "abcdef", 4 runs 1.5, 3, 4.5 and
        // returns "abc". Because 1.5 exceeds the 1 used by GetStringCount, the total passes
        // MaxCount before the text runs out.
        while (curLen < MaxCount)
        {
            if (IsChinese(Lable[curCount]) || IsCapital(Lable[curCount]))
            {
                curLen += 2;
            }
            else
            {
                curLen += 1.5f;
            }


            strResult += Lable[curCount];
            curCount++;

        }
        return strResult;
    }
}
