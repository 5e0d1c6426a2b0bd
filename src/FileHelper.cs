/*
 * Wraps System.IO for creating folders, appending text or writing bytes to files, reading a text
 * file into lines, and deleting files. Methods join path and name differently. LoadFile,
 * DeleteFile, the byte CreateFile and the two-argument CreateFolder concatenate them directly,
 * while the text CreateFile inserts '/' and DeleteFiles inserts a backslash. A path's trailing
 * separator must therefore suit the method called.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public class FileHelper
{
    public static string CreateFolder(string FolderPath)
    {
        if (!Directory.Exists(FolderPath))
        {
            Debug.Log("Create Foder : " + FolderPath);
            Directory.CreateDirectory(FolderPath);
        }

        // Returns the path whether or not the folder already existed.
        return FolderPath;
    }

    public static string CreateFolder(string path, string FolderName)
    {
        string filePath = path + FolderName;
        if (!Directory.Exists(filePath))
        {
            Directory.CreateDirectory(filePath);
        }

        return filePath;
        
    }

    public static string CreateFile(string path, string name, string info)
    {

        //文件流信息
        string filePath = string.Format("{0}/{1}", path, name);
        StreamWriter sw;
        FileInfo t = new FileInfo(filePath);

        // Existing files are appended to, not overwritten, so repeated calls add one line each.
        if (!t.Exists)
        {
            sw = t.CreateText();
        }
        else
        {
            sw = t.AppendText();
        }
        sw.WriteLine(info);
        sw.Close();
        sw.Dispose();

        return filePath;
    }

    public static string CreateFile(string path, string name, byte[] info)
    {
        // Ensures the target folder exists before writing.
        CreateFolder(path);
        //文件流信息
        DeleteFile(path, name);
        FileStream fs = new FileStream(path + name, FileMode.Create);
        fs.Write(info, 0, info.Length);
        fs.Close();
        fs.Dispose();
        return string.Format("{0}/{1}", path, name);
    }

    public static ArrayList LoadFile(string path, string name)
    {
        //使用流的形式读取
        StreamReader sr = null;
        try
        {
            // A failure to open, such as a missing file, is logged and returned as null rather
            // than an empty list.
            sr = File.OpenText(path + name);
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
            return null;
        }
        string line;
        ArrayList arrlist = new ArrayList();
        // Each line is stored without its terminator; an empty file yields an empty list.
        while ((line = sr.ReadLine()) != null)
        {
            //一行一行的读取
            //将每一行的内容存入数组链表
            arrlist.Add(line);
        }
        //关闭流
        sr.Close();
        sr.Dispose();
        //销毁流
        return arrlist;

    }
    /// <summary>
    /// 删除文件
    /// </summary>
    public static void DeleteFile(string path, string name)
    {

        //文件流信息
        if (File.Exists(path + name))
        {
            File.Delete(path + name);
        }


    }
    /// <summary>
    /// 用于删除单个文件
    /// </summary>
    /// <param name="path">file所在目录</param>
    public static bool DeleteFiles(string path, string filesName)
    {
        bool ok = false;
        // Any exception during the check or delete yields false instead of propagating.
        try
        {
            if (Directory.Exists(path) && File.Exists(path + "\\" + filesName))
            {
                File.Delete(path + "\\" + filesName);
                // True only when the folder and file existed and the delete succeeded.
                ok = true;
            }
        }
        catch
        {
            return ok;
        }
        return ok;
    }


}
