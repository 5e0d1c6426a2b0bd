using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 玩家章节数据
/// </summary>
public class ChapterInfo
{
    /// <summary>
    /// 章节ID
    /// </summary>
    public int mChapterID;
    /// <summary>
    /// 战斗星数
    /// </summary>
    public int mStarCount;
    /// <summary>
    /// 关卡标记：0：未完成，1：通过，2：领取首达奖励后，设置为4；4表示领取后的关卡。
    /// </summary>
    public int mMark;
}

/// <summary>
/// 玩家士兵数据（未实现）
/// </summary>
public class SoldierData
{
    /// <summary>
    /// 4套士兵
    /// </summary>
    /// ID为0的时候为没有拥有此兵
    public int mID;
    /// <summary>
    /// 枪械ID
    /// </summary>
    public int mEquipGunID;
}

/// <summary>
/// 玩家拥有物品信息
/// </summary>
public class GoodsInfo
{
    /// <summary>
    /// 物品ID
    /// </summary>
    public int mID;
    /// <summary>
    /// 拥有的物品数量
    /// </summary>
    public int mCount;
}

/// <summary>
/// 信件数据
/// </summary>
[ProtoBuf.ProtoContract]
public class MailData
{
    [ProtoBuf.ProtoMember(1)]
    public long mID;        //信件ID
    [ProtoBuf.ProtoMember(2)]
    public string mTitle;   //信件标题
    [ProtoBuf.ProtoMember(3)]
    public string mContent; //信件内容
    [ProtoBuf.ProtoMember(4)]
    public string mSender;  //信件发送者
    /// <summary>
    /// Kept as a string, so the date is stored exactly as it was received.
    /// </summary>
    [ProtoBuf.ProtoMember(5)]
    public string mCreateDate; //创建日期
    [ProtoBuf.ProtoMember(6)]
    public List<BaseItemData> mItem;    //附件信息
    [ProtoBuf.ProtoMember(7)]
    public bool mReadFlag;  //读取标记

    public MailData()
    {
    }
}

/// <summary>
/// 基础物品信息
/// </summary>
[ProtoBuf.ProtoContract]
public class BaseItemData
{
    [ProtoBuf.ProtoMember(1)]
    public int mID;     //物品ID
    [ProtoBuf.ProtoMember(2)]
    public int mNum;    //物品数量
}

/// <summary>
/// 已拥有技能信息
/// </summary>
public class HaveSkillInfo
{
    /// <summary>
    /// 技能ID
    /// </summary>
    public int mID;
    /// <summary>
    /// 技能等级
    /// </summary>
    public int mLevel;
    /// <summary>
    /// 是否是最新的
    /// </summary>
    public bool mIsNew;
}

/// <summary>
/// 已拥有装备信息
/// </summary>
public class EquipInfo
{
    /// <summary>
    /// 装备类型
    /// </summary>
    public EquipMetaData.eEquipType mType;
    /// <summary>
    /// 装备等级
    /// </summary>
    public int mLevel;
}

/// <summary>
/// 已拥有增益信息
/// </summary>
public class BuffInfo
{
    /// <summary>
    /// 增益ID
    /// </summary>
    public int mID;
    /// <summary>
    /// 持续时间
    /// </summary>
    public float mLastTime;
}

/// <summary>
/// 每日关卡信息
/// </summary>
public class DailyDataInfo
{
    /// <summary>
    /// 当前每日关卡ID，从1开始
    /// </summary>
    public int mCurrentID;
    /// <summary>
    /// 剩余挑战次数
    /// </summary>
    public int mTryCount;
}
