/*
 * Loads a tab-separated text table from a Resources asset into memory and answers cell lookups by
 * row index or by matching a key value. LoadFromFile reads lines through LoadFromPhone, then
 * GetData takes the first row as column names and stores each column's cells under its name in
 * columnDic, keeping header order in listname and the data row count in mLineCount. Every typed
 * getValue ends in the string overload taking a row index, which enforces 0 <= lineIndex <
 * mLineCount; the key-based overloads first find that index with getLineIndex, by default in the
 * first column. TabTableReaderHelper splits '+'-separated lists inside cells, and the static
 * helpers convert text between encodings.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

public partial class TabTableReader
{
    /// <summary>
    /// Column name to that column's cells in row order; index 0 is the first data row, and the
    /// header row is not included.
    /// </summary>
    public Dictionary<string, List<string>> columnDic = new Dictionary<string, List<string>>();
    /// <summary>
    /// Column names in header order; getValue(int, out Hashtable) walks this list to build a full
    /// row.
    /// </summary>
    public List<string> listname = new List<string>();
    private string mFilePath = string.Empty;
    /// <summary>
    /// Set from the top-left header cell; the keyValue overloads that take no key column search the
    /// column it names.
    /// </summary>
    private string firstkey = string.Empty; //第一列的key值
    private TabTableReader instance;
    private int mLineCount;//有效行数
    private const string NULL_CELL_STR = "<null>";//空单元格字符串

    /// <summary>
    /// The comparison is case-insensitive, so "&lt;NULL&gt;" also becomes empty. The placeholder
    /// matters because lines are split with RemoveEmptyEntries, which drops truly empty cells and
    /// shifts later cells left, while a "&lt;null&gt;" cell keeps its position.
    /// </summary>
    private static void ReplaceNullCellString(ref string str)
    {
        if (NULL_CELL_STR.CompareTo(str.ToLower()) == 0)
        {
            str = string.Empty;
        }
    }

    public static void ReplaceNullCellString(ref string[] stringArray)
    {
        for (int i = 0; i < stringArray.Length; ++i)
        {
            ReplaceNullCellString(ref stringArray[i]);
        }
    }

    public bool LoadFromFile(string filePath)
    {
        // Wrapper that adds an error log naming the path when loading fails.
        if (!LoadFromFile_Imp(filePath))
        {
            Debug.LogError(string.Format("Fail to Load tab table from file:{0}", filePath));
            return false;
        }
        return true;
    }

    public bool LoadFromFile_Imp(string filePath)
    {
        // columnDic is replaced before loading, so after a failed load it is empty while listname,
        // firstkey and mLineCount keep their earlier values.
        mFilePath = filePath;
        columnDic = new Dictionary<string, List<string>>();
        // filePath is a Resources path, not a disk path: Resources.Load expects it relative to a
        // Resources folder and without the file extension.
        List<string[]> list = LoadFromPhone(filePath);
        if (list == null)
        {
            Debug.Log("list is null"+ filePath);
            return false;
        }

        GetData(list);
        return true;
    }

    public int GetLineCount()
    {
        return mLineCount;
    }
    //存入数据
    private void GetData(List<string[]> list)
    {
        // Row 0 is the header: its first cell becomes firstkey, and mLineCount counts the
        // remaining rows. A table with only a header gives mLineCount 0, so every row lookup
        // returns false.
        firstkey = list[0][0];
        listname = new List<string>();
        mLineCount = (list.Count - 1);
        for (int i = 0; i < list[0].Length; ++i)
        {
            // Names with leading or trailing whitespace are only logged; they are stored
            // untrimmed, so lookups must use the same spacing.
            string nametmp = list[0][i];
            //判断是否有空格
            if (!nametmp.Trim().Equals(nametmp))
            {
                Debug.LogError(" Key has Space: " + nametmp);
            }
            List<string> keyaList = new List<string>();
            //添加数据到当前key的string列表中
            for (int t = 1; t < mLineCount + 1; t++)
            {
                try
                {
                    // A row with fewer cells than column i throws on list[t][i]; the catch logs
                    // the row and column, and that row adds no cell to this column.
                    string stringToCheck = list[t][i];
                    ReplaceNullCellString(ref stringToCheck);
                    keyaList.Add(stringToCheck);
                }
                catch (Exception err)
                {
                    string dataTMp2 = list[t].Length > 0 ? list[t][0] : string.Empty;
                    Debug.LogFormat("file Name : {0}   at row({1}): {2} ,column({3}) : {4} \n ErrorData: {5}  ", mFilePath, t, dataTMp2, i, nametmp, err.ToString()); ;
                }
            }
            try
            {
                // A repeated header name makes Add throw; it is logged and the later column is
                // left out of both columnDic and listname, so the first column with that name
                // wins.
                columnDic.Add(nametmp, keyaList);
                listname.Add(nametmp);
            }
            catch (Exception e)
            {
                Debug.LogError("file Name : " + mFilePath + " GetData error in key:" + nametmp + " err : " + e.ToString());
            }
        }
    }

    /// <summary>
    /// mLineCount is set to the row count of the first column, which the row bounds check in
    /// getValue uses.
    /// </summary>
    public void CreateReader(Dictionary<string, List<string>> old, List<string> oldlistname)
    {
        // The given dictionary and list are used as they are, not copied, so later changes on
        // either side show on the other. firstkey keeps its earlier value.
        columnDic = old;
        listname = oldlistname;
        mLineCount = 0;
        // Only one column's count is read, so every column is expected to hold the same number of
        // cells.
        foreach (List<string> column in columnDic.Values)
        {
            mLineCount = column.Count;
            break;
        }
    }

    //电脑文件读取
    private List<string[]> LoadFromComputer(string filePath)
    {
        if (File.Exists(filePath))
        {
            try
            {
                List<string[]> returnStr = new List<string[]>();
                using (StreamReader sr = new StreamReader(filePath))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        // Same splitting rule as LoadFromPhone, but on a disk file read line by
                        // line; an empty line becomes an empty array here, while LoadFromPhone
                        // drops it.
                        string[] linet = line.Split(new char[] {'\t'}, StringSplitOptions.RemoveEmptyEntries);
                        ReplaceNullCellString(ref linet);

                        returnStr.Add(linet);
                    }
                }
                return returnStr;
            }
            catch (Exception e)
            {
                Debug.LogError("Fail!" + e.ToString());
            }
        }
        else
        {
            Debug.LogError("Fail! file not be found.");
        }

        return null;
    }

    //手机上读取
    private List<string[]> LoadFromPhone(string name)
    {
        TextAsset txt = (TextAsset)Resources.Load(name);
        if (txt != null)
        {
            //用换行符分开返回的每行字符传的数组
            List<string[]> listLine = new List<string[]>();

            // Splitting on both '\r' and '\n' with RemoveEmptyEntries handles either line ending
            // and drops blank lines, so row numbers count only non-blank lines.
            string[] allLine = txt.text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string forin in allLine)
            {
                // A line made only of tabs becomes an empty array, which GetData still counts as a
                // data row.
                string[] linet = forin.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                ReplaceNullCellString(ref linet);
                listLine.Add(linet);
            }
            return listLine;
        }
        else
        {
            Debug.Log("text is null : " + name);
            return null;
        }
    }

    //写入表格到文件
    private void WriteInfoTofile(string filePath, List<string[]> list)
    {
        // Overwrites the file. Each non-empty cell is written followed by a tab, so every line
        // ends in a tab; null or empty cells are left out rather than written as "<null>".
        using (StreamWriter sw = new StreamWriter(filePath, false))
        {
            foreach (string[] str in list)
            {
                string strTemp = string.Empty;
                foreach (string strTemp1 in str)
                {
                    if (!string.IsNullOrEmpty(strTemp1))
                    {
                        strTemp += strTemp1;
                        strTemp += "\t";
                    }
                }
                sw.WriteLine(strTemp);
            }
        }
    }

    public bool getValue(string colName, int lineIndex, out int result)
    {
        result = -1;
        string content = string.Empty;
        if (!getValue(colName, lineIndex, out content))
        {
            return false;
        }

        // TryParse keeps a bad cell from throwing: "abc" logs the content with its row and column
        // and returns false, and result is then 0, since TryParse sets it to 0 on failure.
        if (!int.TryParse(content, out result))
        {
            Debug.LogError(string.Format("Fail to parse int from cell content: \"{2}\" at < line:{0} column:{1}>",
                lineIndex, colName, content));
            return false;
        }

        return true;
    }

    public bool getValue(string colName, int lineIndex, out float result)
    {
        result = -1;
        string content = string.Empty;
        if (!getValue(colName, lineIndex, out content))
        {
            return false;
        }

        // float.Parse throws on empty or malformed content rather than returning false, and it
        // reads the decimal separator from the current culture.
        result = float.Parse(content);
        return true;
    }

    public bool getValue(string colName, int lineIndex, out bool result)
    {
        result = false;
        string content = string.Empty;
        if (!getValue(colName, lineIndex, out content))
        {
            return false;
        }

        // Only the exact strings "1" and "true" give true; "True", "yes" or "2" give false, and
        // the call still returns true because the cell exists.
        if (content == "1" || content == "true")
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return true;
    }

    public bool getValue(string colName, int lineIndex, out string result)
    {
        result = string.Empty;

        // Out-of-range indexes, including the -1 that getLineIndex returns for a missing key,
        // return false without a log. The bound is mLineCount, so each column list must hold at
        // least that many cells.
        if (lineIndex < 0 || lineIndex >= mLineCount)
        {
            return false;
        }

        List<string> list = new List<string>();

        // TryGetValue replaces the list created above; an unknown column is logged as an error.
        if (!columnDic.TryGetValue(colName, out list))
        {
            Debug.LogError("Fail! no such a colName : " + colName);
            return false;
        }

        result = list[lineIndex];
        return true;
    }

    public bool getValue(string colName, int lineIndex, out List<int> result)
    {
        result = null;

        string content = string.Empty;
        if (!getValue(colName, lineIndex, out content))
        {
            return false;
        }

        // Cells hold '+'-separated numbers, e.g. "3+5+8" gives 3, 5, 8. A malformed piece is only
        // logged by the helper: the numbers before it are returned and the call still succeeds.
        result = TabTableReaderHelper.StringToIntList(content);
        return true;
    }

    public bool getValue(string colName, int lineIndex, out List<float> result)
    {
        result = null;
        string content = string.Empty;
        if (!getValue(colName, lineIndex, out content))
        {
            return false;
        }

        result = TabTableReaderHelper.StringToFloatList(content);
        // An empty cell makes the helper return null, because float.Parse of an empty string
        // throws; the length test lets that case succeed with a null result, so only non-empty
        // content that fails to parse counts as an error.
        if (result == null && content.Length > 0)
        {
            Debug.LogError(string.Format("Fail to parse float list from cell content: \"{2}\" at < line:{0} column:{1}>",
                lineIndex, colName, content));
            return false;
        }
        return true;
    }

    public bool getValue(string colName, int lineIndex, out List<string> result)
    {
        result = null;
        string content = string.Empty;
        if (!getValue(colName, lineIndex, out content))
        {
            return false;
        }

        // '+'-separated with empty pieces kept: "a++b" gives a, empty, b.
        result = TabTableReaderHelper.StringToStringList(content);
        return true;
    }

    public bool getValue(string colName, string keyValue, out int result)
    {
        result = -1;
        string content = string.Empty;
        if (!getValue(colName, keyValue, out content))
        {
            return false;
        }

        // Convert.ToInt32 throws on non-numeric content, whereas the row-index int overload
        // returns false.
        result = Convert.ToInt32(content);
        return true;
    }

    public bool getValue(string colName, string keyValue, out float result)
    {
        result = -1;
        string content = string.Empty;
        if (!getValue(colName, keyValue, out content))
        {
            return false;
        }

        result = float.Parse(content);
        return true;
    }

    public bool getValue(string colName, string keyValue, out string result)
    {
        result = string.Empty;

        //获取对应列的下标
        int lineIndex = getLineIndex(firstkey, keyValue);

        // A key missing from the first column yields -1, which the row bounds check turns into
        // false.
        if (!getValue(colName, lineIndex, out result))
        {
            return false;
        }
        return true;
    }

    public bool getValue(string colName, string keyValue, out Vector2 result)
    {
        result = new Vector2();

        //获取对应列的下标
        int lineIndex = getLineIndex(firstkey, keyValue);

        // Resolves the row through the first column, then defers to the row-index overload for the
        // same vector type; the Vector3 and Vector4 versions below work the same way.
        if (!getValue(colName, lineIndex, out result))
        {
            return false;
        }
        return true;
    }

    public bool getValue(string colName, string keyValue, out Vector3 result)
    {
        result = new Vector3();

        //获取对应列的下标
        int lineIndex = getLineIndex(firstkey, keyValue);

        if (!getValue(colName, lineIndex, out result))
        {
            return false;
        }
        return true;
    }

    public bool getValue(string colName, string keyValue, out Vector4 result)
    {
        result = new Vector4();

        //获取对应列的下标
        int lineIndex = getLineIndex(firstkey, keyValue);

        if (!getValue(colName, lineIndex, out result))
        {
            return false;
        }
        return true;
    }

    //自定義key匹配  colName 要取拿的 keyColName 对比的key keyValue 对比目标值
    public bool getValue(string colName, string keyColName, string keyValue, out int result)
    {
        result = -1;
        string content = string.Empty;
        if (!getValue(colName, keyColName, keyValue, out content))
        {
            return false;
        }

        result = Convert.ToInt32(content);
        return true;
    }

    public bool getValue(string colName, string keyColName, string keyValue, out float result)
    {
        result = -1;
        string content = string.Empty;
        if (!getValue(colName, keyColName, keyValue, out content))
        {
            return false;
        }

        result = float.Parse(content);
        return true;
    }

    public bool getValue(string colName, string keyColName, string keyValue, out string result)
    {
        result = string.Empty;

        //获取对应列的下标
        int lineIndex = getLineIndex(keyColName, keyValue);

        // keyColName picks the column searched for keyValue, and colName picks the cell returned
        // from the matching row.
        if (!getValue(colName, lineIndex, out result))
        {
            return false;
        }
        return true;
    }

    //获取KEY所在行
    private int getLineIndex(string keyColName, string keyValue)
    {
        List<string> cloumnKeys = new List<string>();
        try
        {
            // The lookup is a linear scan with exact, case-sensitive comparison; with duplicate
            // keys the first matching row wins, e.g. keys a, b, a and keyValue "a" give 0.
            if (!columnDic.ContainsKey(keyColName))
            {
                Debug.Log("keyColName file not contain key : " + keyColName + "-" + firstkey);
                return -1;
            }
            columnDic.TryGetValue(keyColName, out cloumnKeys);
            for (int i = 0; i < cloumnKeys.Count; i++)
            {
                if (cloumnKeys[i] == keyValue)
                {
                    return i;
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log("keyColName : " + keyColName + " , keyValue :" + keyValue + " , exc: " + e.ToString());
        }

        return -1;
    }


    public bool getValues(string keyColName, string keyValue, out List<Hashtable> result)
    {
        result = new List<Hashtable>();
        try
        {
            List<string> cloumnKeys = new List<string>();
            // Unlike getLineIndex, this collects every matching row, each as a full Hashtable of
            // column name to cell. A missing keyColName leaves cloumnKeys null, so the loop throws
            // and the catch returns false.
            columnDic.TryGetValue(keyColName, out cloumnKeys);

            for (int i = 0; i < cloumnKeys.Count; i++)
            {
                if (cloumnKeys[i].ToString() == keyValue)
                {
                    Hashtable reh = new Hashtable();
                    getValue(i, out reh);
                    result.Add(reh);
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log("keyColName : " + keyColName + " , keyValue :" + keyValue + " , exc: " + e.ToString());
            return false;
        }

        return true;
    }

    public bool getValues(string keyColName,  out List<string> result)
    {
        result = new List<string>();
        try
        {
            // The returned list is the stored column itself, so changing it changes the table. A
            // missing column leaves result null yet returns true; only a null name reaches the
            // catch.
            columnDic.TryGetValue(keyColName, out result);
        }
        catch (Exception e)
        {
            Debug.Log("keyColName : " + keyColName + " , exc: " + e.ToString());
            return false;
        }

        return true;
    }

    //文本编码转换部分  
    /// <summary>  
    /// 转换为UTF-8编码  
    /// </summary>  
    public static string changeCharsetToUtf8(string str)
    {
        // Encodes with Encoding.Default, converts the bytes to UTF-8 and decodes them again, so
        // characters Encoding.Default cannot represent are replaced by its fallback character.
        byte[] buffer = System.Text.Encoding.Default.GetBytes(str);
        byte[] buffer2 = System.Text.Encoding.Convert(System.Text.Encoding.Default, System.Text.Encoding.UTF8, buffer);
        str = System.Text.Encoding.UTF8.GetString(buffer2);
        return str;
    }

    /// <summary>  
    /// 转换为系统默认的编码格式  
    /// </summary>  
    public static string changeCharsetToDefault(string str)
    {
        // Reverse round trip: the UTF-8 bytes are converted to Encoding.Default and decoded with
        // it, so the result keeps only characters the default encoding can represent.
        byte[] buffer = System.Text.Encoding.UTF8.GetBytes(str);
        byte[] buffer2 = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Default, buffer);
        str = System.Text.Encoding.Default.GetString(buffer2);
        return str;
    }

    /// <summary>  
    /// UTF-8 To GBK  
    /// </summary>  
    public static string changeUTF8ToGBK(string utfinfo)
    {
        string strUTF = string.Empty;
        System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
        System.Text.Encoding gbFrom = System.Text.Encoding.GetEncoding("gb2312");

        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(utfinfo);
        // The UTF-8 bytes are converted to GB2312 bytes by Encoding.Convert, and the result is then
        // decoded as GB2312.
        byte[] gbBytes = System.Text.Encoding.Convert(utf8, gbFrom, bytes);

        char[] gbChars = new char[gbFrom.GetCharCount(gbBytes, 0, gbBytes.Length)];//字符类  
        gbFrom.GetChars(gbBytes, 0, gbBytes.Length, gbChars, 0);
        strUTF = new string(gbChars);

        return strUTF;
    }


    /// <summary>  
    /// GBK To UTF8  
    /// </summary>  
    public static string changeGBKToUTF8(string gb2312info)
    {
        string strUTF = string.Empty;
        System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
        System.Text.Encoding gbFrom = System.Text.Encoding.GetEncoding("gb2312");

        // The text is encoded as GB2312 first, so characters outside GB2312 are replaced before
        // the conversion to UTF-8.
        byte[] bytes = gbFrom.GetBytes(gb2312info);
        byte[] gbBytes = System.Text.Encoding.Convert(gbFrom, utf8, bytes);

        char[] gbChars = new char[utf8.GetCharCount(gbBytes, 0, gbBytes.Length)];//字符类  
        utf8.GetChars(gbBytes, 0, gbBytes.Length, gbChars, 0);
        strUTF = new string(gbChars);

        return strUTF;
    }

    //返回指定行哈希表
    public bool getValue(int lineIndex, out Hashtable result)
    {
        result = new Hashtable();
        int i = 0;
        // The row is built from listname, which GetData fills with the header names; with an empty
        // listname this returns false and an empty table.
        for (i = 0; i < listname.Count; i++)
        {
            List<string> list = new List<string>();
            columnDic.TryGetValue(listname[i], out list);
            // lineIndex is not checked here: callers must pass 0 <= lineIndex < mLineCount, or the
            // list indexer throws.
            result.Add(listname[i], list[lineIndex]);

        }
        if (i == 0)
        {
            return false;
        }

        return true;
    }
}



/// <summary>
/// Same rules as StringHelper's list parsers, with '+' as the separator instead of ','; the list
/// overloads of getValue read cells through these.
/// </summary>
public class TabTableReaderHelper
{
    public const string NULL_STR = "";

    public static List<int> StringToIntList(string str)
    {
        List<int> result = new List<int>();
        if (!StringToIntList(str, result))
        {
            Debug.Log(str + string.Empty);
        }

        return result;
    }

    public static bool StringToIntList(string str, List<int> result)
    {
        // Empty content succeeds with an empty list, so an empty cell reads as no numbers. Empty
        // pieces are skipped: "1++2" gives 1 and 2.
        if (str.Length == 0)
        {
            return true;
        }

        string[] subStrings;
        int currValue;
        int idx;
        try
        {
            subStrings = str.Split('+');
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
            string[] subStrings = str.Split('+');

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
            // No empty-piece skipping: "" or "1+" makes float.Parse throw, and null is returned.
            string[] subStrings = str.Split('+');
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
            // Same rule as StringToFloatList: one bad or empty piece returns null.
            string[] subStrings = str.Split('+');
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

}
