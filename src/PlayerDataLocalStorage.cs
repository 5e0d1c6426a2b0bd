/*
 * Keeps per-user save data in local storage and uploads stored chapter results. Each chapter
 * result is saved under its own key. Those keys are recorded as a comma-separated list under the
 * user ID plus PLAYER_LOCAL_STORAGE_SCENE_LIST. CheckUploadData sends every listed entry as a
 * message, deletes each entry, then deletes the list. Mail is saved as one blob per user and read
 * back as a protobuf list. Every key starts with PlayerDataManager.Instance.mUserID, so these
 * calls depend on the current user ID.
 */
using UnityEngine;
using ProtoBuf;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;
using ProtoBuf.Meta;


/// <summary>
/// 本地存档保存类
/// </summary>
public class PlayerDataLocalStorage
{
    public const string PLAYER_LOCAL_STORAGE_SCENE_LIST = "PlayerData_SceneKeyList";
    public const string PLAYER_LOCAL_STORAGE_MAIL_LIST  = "PlayerData_MailKeyList";
    //保存章节数据
    //每次存储手，都要修改PLAYER_LOCAL_STORAGE_SCENE_LIST的值

    private static PlayerDataLocalStorage instance = new PlayerDataLocalStorage();
    public static PlayerDataLocalStorage Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// 保存章节数据
    /// </summary>
    /// <param name="data"></param>
    public void SaveSceneData(byte[] data)
    {
        //保存更新本地缓存
        string sceneListKey = PlayerDataManager.Instance.mUserID.ToString() + PLAYER_LOCAL_STORAGE_SCENE_LIST;
        // If the scene key list has never been written, it is created with this first key.
        byte[] listData = LocalStorage.LoadData(sceneListKey);
        if (listData == null)
        {
            // Example: user ID "42" gives key "421" for the first chapter entry, and the list
            // holds only that key.
            string firstSceneKey = PlayerDataManager.Instance.mUserID.ToString() + "1";
            LocalStorage.SaveData(sceneListKey, Encoding.UTF8.GetBytes(firstSceneKey));
            LocalStorage.SaveData(firstSceneKey, data);
            return;
        }
        string strSceneList = Encoding.UTF8.GetString(listData);
        string[] strings = strSceneList.Split(',');
        // The next key number is the entry count plus one: the list "421,422" splits into two
        // entries, so the new key is "423" and the list becomes "421,422,423".
        int count = strings.Length + 1;
        string newSceneKey = PlayerDataManager.Instance.mUserID.ToString() + count.ToString();
        string newSceneList = strSceneList + "," + newSceneKey;
        LocalStorage.SaveData(sceneListKey, Encoding.UTF8.GetBytes(newSceneList));
        LocalStorage.SaveData(newSceneKey, data);
    }

    /// <summary>
    /// 加载章节KEY数据
    /// </summary>
    /// <returns></returns>
    public List<string> LoadSceneKeyData()
    {
        string sceneListKey = PlayerDataManager.Instance.mUserID.ToString() + PLAYER_LOCAL_STORAGE_SCENE_LIST;
        byte[] listData = LocalStorage.LoadData(sceneListKey);
        if (listData == null)
        {
            return null;
        }
        string strSceneList = Encoding.UTF8.GetString(listData);
        if (strSceneList == null)
            return null;
        string[] strings = strSceneList.Split(',');
        return new List<string>(strings);
    }

    /// <summary>
    /// 保存信件数据
    /// </summary>
    /// <param name="data"></param>
    public void SaveMailData(byte[] data)
    {
        string key = PlayerDataManager.Instance.mUserID + PLAYER_LOCAL_STORAGE_MAIL_LIST;
        LocalStorage.SaveData(key, data);
    }

    /// <summary>
    /// 加载信件数据
    /// </summary>
    public List<MailData> LoadMailData()
    {
        string key = PlayerDataManager.Instance.mUserID + PLAYER_LOCAL_STORAGE_MAIL_LIST;
        // Reads the file named by the key directly under persistentDataPath and deserializes it
        // with protobuf-net; with no file it returns null rather than an empty list.
        string name = Application.persistentDataPath + "/" + key;
        if (!File.Exists(name))
        {
            return null;
        }
        List<MailData> mail;
        using (Stream stream = File.OpenRead(name))
        {
            mail = Serializer.Deserialize<List<MailData>>(stream);
        }
        return mail;
    }

    /// <summary>
    /// 保存数据
    /// </summary>
    /// <param name="key"></param>
    /// <param name="data"></param>
    public void SaveData(string key, byte[] data)
    {
        LocalStorage.SaveData(key, data);
    }

    public byte[] LoadData(string key)
    {
        return LocalStorage.LoadData(key);
    }

    /// <summary>
    /// 检查是否需要上传存档数据到网站
    /// </summary>
    public void CheckUploadData()
    {
        //需要上传数据到网站
        CheckUploadChapterData();

        //清除存档KEY数据
        //clear key list
        string sceneListKey = PlayerDataManager.Instance.mUserID.ToString() + PLAYER_LOCAL_STORAGE_SCENE_LIST;
        // The list key is removed only after every listed entry has been handled, so the next
        // SaveSceneData starts again from key number one.
        ClearLocalData(sceneListKey);
    }

    /// <summary>
    /// 检查是否上传章节数据
    /// </summary>
    public void CheckUploadChapterData()
    {
        List<string> keyList = LoadSceneKeyData();
        if (keyList == null)
            return;
        if (keyList.Count <= 0)
            return;
        //读取数据
        for (int i = 0; i < keyList.Count; i++)
        {
            byte[] data = LoadData(keyList[i]);
            // A missing entry is skipped, so later keys are still sent before the whole list is
            // cleared by CheckUploadData.
            if (data == null)
                continue;
            // Each entry is deleted right after it is passed to the send step, even when the
            // factory built no message for it.
            SendChapterResultMessage(data);
            ClearLocalData(keyList[i]);
        }
    }

    /// <summary>
    /// 发送章节结算消息
    /// </summary>
    private void SendChapterResultMessage(byte[] data)
    {
        // Wraps the raw saved bytes as they are; if the factory returns no message, nothing is
        // sent.
        IMessage message = MessageFactory.Instance.CreateMessage(2000, 2, data);
        if (message != null)
        {
            MessageService.Instance.SendMessage(message);
        }
    }

    /// <summary>
    /// 序列化消息
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte[] Serialize(object value)
    {
        // The local named Serializer is a new RuntimeTypeModel made on every call, not the static
        // ProtoBuf.Serializer class that LoadMailData uses.
        RuntimeTypeModel Serializer = TypeModel.Create();

        byte[] buffer = null;

        using (MemoryStream ms = new MemoryStream())
        {
            Serializer.Serialize(ms, value);
            // Rewinds before reading so that the whole stream, from byte zero to its length, is
            // copied into the buffer.
            ms.Position = 0;
            int length = (int)ms.Length;
            buffer = new byte[length];
            ms.Read(buffer, 0, length);
        }

        List<byte> list = new List<byte>();
        list.AddRange(buffer);
        return list.ToArray();
    }

    /// <summary>
    /// 删除本地存档数据
    /// </summary>
    /// <param name="key"></param>
    private void ClearLocalData(string key)
    {
        LocalStorage.Delete(key);
    }

    private void OnDestroy()
    {
        instance = null;
    }
}
