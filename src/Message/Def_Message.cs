/*
 * Enumerations of message sub-ids for each game system and of the message groups that contain
 * them.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace Message
{
    public enum eLevel_System
    {
        CheckPointStart = 0x01,
        CheckPointFinish = 0x02,
        HeartBeats = 0x03,
        DungeonFinish = 0x04,
    }

    public enum eShop_System
    {
        Shop = 0x01,
        Item = 0x02,
        Vitality = 0x03,
        ShopList = 0x04,
    }

    public enum eMessage_Mail
    {
        Mail = 0x01,
        Reward = 0x02,
    }

    public enum eMessageUrl
    {
        LogicServer = 0x00,
    }

    public enum eGame_System
    {
        PlayerLevelUp = 0x01,
        UnLockSkill = 0x03,
        SkillLevelUp = 0x04,
        EquipLevelUp = 0x05,
        Guide = 0x06,
    }

    public enum eMessage_Login
    {
        Login = 0x01,      //登陆
        Register = 0x02,   //注册
        SignIn = 0x03,     //签到
    }

    public enum eMessage_System
    {
        ErrorInfo = 1,      //错误码
    }

    public enum eMessage_Item
    {
        UseItem = 1,       //使用碎片
    }

    public enum eMessage_Role
    {
        Upgrade = 1,       //角色升级
    }

    public enum eMessage_Gift
    {
        GiftCode = 1,
    }

    /// <summary>
    /// 消息分组
    /// </summary>
    public enum eMessageGroup
    {
        /// <summary>
        /// Each group is a multiple of 1000, so a sub-value from the enums above added to its group
        /// stays below the next group as long as it is under 1000. For example, MG_LOGIN plus
        /// Register gives 1002.
        /// </summary>
        MG_LOGIN = 1 * 1000,    //登陆
        /// <summary>
        /// MG_SYSTEM is listed out of numeric order; the enum's meaning depends only on the value
        /// 9000, not on where the member sits in the list.
        /// </summary>
        MG_SYSTEM = 9 * 1000,    //系统消息
        MG_LEVEL = 2 * 1000,    //关卡系统
        MG_GAME = 3 * 1000,    //游戏系统
        MG_SHOP = 4 * 1000,    //商店系统

        MG_ITEM = 5 * 1000,    //道具系统
        MG_GIFT = 6 * 1000,    //礼包码系统
        MG_MAIL = 7 * 1000,    //邮件系统
        MG_ROLE = 8 * 1000,    //角色系统
    }
}
