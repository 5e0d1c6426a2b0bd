/*
 * Holds the logged-in player's identity and data as a process-wide singleton. Init() prepares the
 * data from the local save. Init(msg) first takes the user and session IDs from a login result,
 * then initializes mPlayerData from it. PlayerDataLocalStorage builds its storage keys from
 * mUserID.
 */
using UnityEngine;

/// <summary>
/// 玩家数据管理类
/// </summary>
public class PlayerDataManager
{
    private static PlayerDataManager instance = new PlayerDataManager();
    public static PlayerDataManager Instance
    {
        get { return instance; }
    }

    public string mUserID;                                            //玩家ID
    public eSDKType mSDKLoginType;                      //玩家接入SDK类型
    public PlayerData mPlayerData = new PlayerData();                 //玩家身上的全部数据
    /// <summary>
    /// Keeps this placeholder until Init(msg) overwrites it with the session ID from the login
    /// result.
    /// </summary>
    public string mSessionID = "Session";

    public PlayerDataManager()
	{
	}

    /// <summary>
    /// 初始化函数（本地存档用）
    /// </summary>
    /// <returns></returns>
    public bool Init()
    {
        if (!mPlayerData.Init())
            return false;
        //打印玩家数据
        Dump();
        return true;
    }

    /// <summary>
    /// 初始化函数（从网络服务器发送数据过来的时候用）
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public bool Init(Message_Login.MessageResult msg)
    {
        mUserID = msg.mUserID;
        mSessionID = msg.mSessionID;
        Debug.Log(" PlayerDataManager ...userId: " + msg.mUserID);
        Debug.Log(" PlayerDataManager ...UUID: " + Define.UUID);
        if (!mPlayerData.Init(msg))
            return false;

        return true;
    }

    //输出玩家数据
    private void Dump()
    {
        Debug.Log("PlayerDataManager::Dump()");
    }

    private void Update()
    {
    }
    void OnDestroy()
    {
        instance = null;
        mPlayerData = null;
    }
}
