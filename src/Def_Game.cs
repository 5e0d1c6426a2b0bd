using UnityEngine;

public interface IHttpCallback
{
    /// <summary>
    /// Called with the completed HttpPackage of a request.
    /// </summary>
    void OnHttpRespond( HttpPackage package );
};

/// <summary>
/// Socket响应方法简单回调委托接口实现
/// </summary>
public delegate void NetPushCallback( SocketPackage package );

public enum eTurnDirection
{
    Left = 0x00,
    Right = 0x01,
}

/// <summary>
/// A value type, so a changed copy does not update the stored original.
/// </summary>
public struct TouchInfo
{
    public Vector3 mTouchPosition;
    public float mTime;
}

public enum eItemType
{
    /// <summary>
    /// GOLD is 0 and is therefore also the value of an uninitialised field.
    /// </summary>
    GOLD = 0x00, 			//金币
    DIAMOND = 0x01, 	    //钻石
    ITEM = 0x02,            //道具
    GUN = 0x03,             //枪械表（枪械，badge，炸弹）
    MARINE = 0x04,          //角色
}

/// <summary>
/// 语言类型
/// </summary>
public enum eLanguageType
{
    /// <summary>
    /// CN is 0, so an unset language field reads as CN.
    /// </summary>
    CN = 0x00,  //中文
    RU = 0x01,  //俄文
    EN = 0x02,  //英文
    KOR = 0x03, //韩语
}

/// <summary>
/// 游戏场景类型
/// </summary>
public enum eGameScene
{
    /// <summary>
    /// Starts at 1, so the default value 0 matches no scene.
    /// </summary>
    GS_MAIN_SCENE = 0x01,			//主场景
    GS_BATTLE_SCENE = 0x02,				//战斗场景
    GS_LOADING_SCENE = 0x03,			//loading 场景
    GS_LEVEL_SCENE = 0x04,				//关卡场景
    GS_LOGIN_SCENE = 0x05,         //登陆场景
    GS_VIDEO_SCENE = 0x06,         //视频播放场景
    GS_LOGIN_SCENE_SDK = 0x07,     //SDK登陆场景
}

public enum eLevelType
{
    Common,
    Boss,
}

/// <summary>
/// 设备类型
/// </summary>
public enum eMobileType
{
    /// <summary>
    /// The values are not contiguous (Editor is 9), so do not use them as an index.
    /// </summary>
    IOS = 1,
    Android = 2,
    Editor = 9,
}

public enum eShootType
{
    Both = 0,
    Land = 1,
    Sky = 2,
}

/// <summary>
/// 枪械装备表状态枚举
/// </summary>
public enum eGunEquipType
{
    /// <summary>
    /// Starts at 1, so a default 0 is none of the three states.
    /// </summary>
    UnLock = 1,
    Lock = 2,
    Equip = 3,
}

public enum eBlindingNodeType {
    /// <summary>
    /// Starts at 1, and 0 names no node.
    /// </summary>
    HeadTop=1,
    Head=2,
    Chest=3,
    Stump=4
}

/// <summary>
/// 玩家数据类型
/// </summary>
public enum ePlayerDataType
{
    BaseData = 0x01,
    SceneData = 0x02,
    SkillData = 0x03,
    ItemData = 0x04,
    MailData = 0x05,
}

/// <summary>
/// 帮助系统上标签类型
/// </summary>
public enum eHelpType
{
    Role = 0x01,
    Equip = 0x02,
    Skill = 0x03,
}

/// <summary>
/// 技能装备状态
/// </summary>
public enum eEquipSkillType
{
    None = 0x00,
    MySkill = 0x01,
    MySKillLock = 0x02,
    AllSkill = 0x03,
    AllSKillLock = 0x04,
}

/// <summary>
/// 登陆验证回复状态
/// </summary>
public enum eLoginType
{
    /// <summary>
    /// Success is 0 and the failures start at 1000.
    /// </summary>
    Success = 0,  //成功
    Fail = 1000,  //失败
    User_Name_In_Use = 1001,    //用户名字已被使用
    Has_Sign_In = 1002,  //已注册

}


/// <summary>
/// 基础消息类型
/// </summary>
public enum eMessageType
{
    /// <summary>
    /// The codes come from different ranges: server errors from 200501 to 201800 and TIME_OUT at
    /// 99999.
    /// </summary>
    Success = 0,

    Gold_Not_Enough = 200501,                   //金币不足

    Jewel_Not_Enough = 200502,                  //钻石不足

    ERROR_ITEM_NOT_ENOUGH = 200510,              //碎片不足

    ERROR_CODE_NO_USER = 201003,                 //用户名不存在

    User_Vitality_Not_Enough = 201105,            //用户体力不足

    ERROR_CODE_SESSION_EXPIRED = 201800,          //用户状态错误

    TIME_OUT = 99999,                            //请求超时
}

/// <summary>
/// 游戏中的货币类型
/// </summary>
public enum eMoneyType
{
    /// <summary>
    /// None is 0, the default of an unset field.
    /// </summary>
    None = 0x00,
    Coin = 0x01,    //金币
    Jewel = 0x02,    //钻石
    RMB = 0x03,    //人民币
    UL = 0x04,
}

/// <summary>
/// 冷却类型
/// </summary>
public enum CoolDownType
{
    SKILL = 0,
    BEHAVIOUR = 1,
    GLOBAL_BUFF = 2,
    BATTLE_BUFF = 3,
}

/// <summary>
/// 音频淡入淡出类型
/// </summary>
public enum eAudioFadeType
{
    None = 0,
    FadeIn = 1,
    FadeOut = 2,
}

/// <summary>
/// 调试输出信息类型
/// </summary>
public enum eDebugOutInfoType
{
    Information = 0,
    Warning = 1,
    Error = 2,
    Exception = 3,
}

/// <summary>
/// 进入游戏类型
/// </summary>
public enum eEnterGameType
{
    Normal = 0,
    Daily = 1,
}

/// <summary>
/// 商品类型
/// </summary>
public enum eGoodsType
{
    Shop = 1,
    Prop = 2,
    Gun = 3,
}

/// <summary>
/// 第三方登陆SDK类型
/// </summary>
public enum eSDKType
{
    /// <summary>
    /// None is 0, so the default means no third-party login.
    /// </summary>
    None = 0,
    Facebook = 1,
    VK = 2,
}
