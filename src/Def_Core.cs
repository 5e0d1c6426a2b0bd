using UnityEngine;
using System.IO;
using System;

/// <summary>
/// Shared callback signatures. Any method with a matching parameter list can be assigned to them.
/// </summary>
public delegate void IntDelegate( int param );
public delegate void FloatDelegate( float param );
public delegate void StringDelegate( string param );
public delegate void Vector2Delegate( Vector2 param );
public delegate void Vector3Delegate( Vector3 param );
public delegate void VoidDelegate();

public delegate void MessageDelegate(IMessage message);
public delegate void AsyncDelegate(GameObject obj, UnityEngine.Object param);
public delegate void ScrollItemIDDelegate(UIScrollItemID id);
/// <summary>
/// CreatureDelegate and ICreatureDelegate have the same signature but are distinct types, so an
/// instance of one cannot be assigned to the other.
/// </summary>
public delegate void CreatureDelegate(ICreature creature);
public delegate void ICreatureDelegate(ICreature param);

public enum eMailType
{
    System = 0x00,  //系统
    Friend = 0x01,   //好友
}

public enum eReceiveVitalityType
{
    /// <summary>
    /// Values are implicit (System 0, Friend 1, Shop 2), so reordering the members changes them.
    /// </summary>
    System,     //系统
    Friend,     //好友
    Shop,       //商店
}

/// <summary>
/// 网络环境
/// </summary>
public enum NetworkType
{
    Http,
    Socket,
}

/// <summary>
/// 资源加载的请求模式
/// 
/// 分为下面两种模式：
/// 1、ignore   跳过所有错误，直到读取完毕或者读取失败的时候通知你（如果失败最大重传时间结束后，还是失败则通知）
/// 2、special  每次读取失败通知一次（适用于只想统计错误的情况）
/// </summary>
public enum FileSearchMode
{
    /// <summary>
    /// 加载过程中不通知失败的进程
    /// </summary>
    Ignore = 0x00,

    /// <summary>
    /// 每次读取失败通知一次
    /// </summary>
    Special = 0x01,
}

/// <summary>
/// Http回调的数据过滤类型枚举
/// </summary>
public enum ResponseContentType
{
    /// <summary>
    /// 原始数据流返回
    /// </summary>
    Stream = 0x00,

    /// <summary>
    /// 以Json格式返回
    /// </summary>
    Json = 0x01
}


/// <summary>
/// 网络请求时返回结果
/// </summary>
enum ErrorCode
{
    /// <summary>
    /// Success is 0 and the failures use negative codes.
    /// </summary>
    Success = 0,            //请求成功
    ConnectError = -1,      //无网络链接
    TimeOutError = -2,      //超时
}

/// <summary>
/// request complete hanlde.
/// json data is in param
/// </summary>
public delegate void HttpRequestStringCompleteHandle( String msgString );

/// <summary>
/// request complete handle
/// binary data is in param
/// </summary>
public delegate void HttpRequestBinaryCompleteHandle( byte[] msgData );


/// <summary>
/// 联系关卡难度等级
/// </summary>
public enum eViralType
{
    /// <summary>
    /// Values are implicit: Small is 0 and Big is 1.
    /// </summary>
    Small,
    Big,
}

public enum eShopTagType
{
    /// <summary>
    /// None is 0, so a field that was never set reads as no tag.
    /// </summary>
    None = 0,
    Tag_Jewel = 1,
    Tag_Coin = 2,
    Tag_Gift = 3,
    Tag_Prop = 4,
    Tag_Role = 5,
}
