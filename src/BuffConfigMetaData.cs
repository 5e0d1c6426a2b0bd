/*
 * Describes one buff row: what the buff changes, three numeric parameters, timing, duration, a
 * mutual-exclusion number, a trigger, presentation assets, classification, cost and a binding
 * node. The nested enums carry explicit numbers because BuffConfigDataManager fills them by
 * casting integer cells. Each member's value must therefore match the number written in the table.
 * The Description attributes attach a display label to each member.
 */
using System.ComponentModel;
public class BuffConfigMetaData
{
    /// <summary>
    /// Buff效果类型
    /// </summary>
    public enum eBuffType
    {
        /// <summary>
        /// The numbers fall into separate ranges (1 to 8, 88 and 99, 101 to 104, 10001 to 10003).
        /// Adding a member must leave the existing numbers unchanged, or table cells will map to
        /// different buffs.
        /// </summary>
        [Description("无敌")]
        Invincible = 1,
        [Description("强壮")]
        Defense = 2,
        [Description("狂暴")]
        Attack = 3,
        [Description("风火轮")]
        MoveSpeed = 4,
        [Description("加速")]
        AttackSpeed = 5,
        [Description("回血")]
        RecoverHP = 6,
        [Description("冰冻")]
        Freeze = 7,
        [Description("脆弱")]
        Fragility = 8,

        [Description("可拖动")]
        CanDrag = 88,
        [Description("旗帜")]
        Flag = 99,
        [Description("改变飞行速度")]
        ChangeFlySpeed = 101,
        [Description("改变落地伤害")]
        ChangeDownDamage = 102,
        [Description("改变弹力")]
        ChangeElasticForce = 103,
        [Description("改变重力")]
        ChangeGravity = 104,

        [Description("加经验")]
        ExtraExpRatio = 10001,
        [Description("加金币")]
        ExtraGoldRatio = 10002,
        [Description("加星星")]
        ExtraStarRatio = 10003
    }
    /// <summary>
    /// 回血buff
    /// </summary>
    public enum eRecoverHPType
    {
        [Description("应用buff时回血")]
        Once = 1, 
        [Description("buff持续时间内回血")]
        Continue = 2
    }
    /// <summary>
    /// 持续时间类型
    /// </summary>
    public enum eBuffDurationType
    {
        [Description("小时")]
        Hour = 1,
        [Description("秒")]
        Second = 2
    }
    /// <summary>
    /// 跟随类型。移动状态。静止状态
    /// </summary>
    public enum eBuffFollowType
    {
        [Description("跟随移动")]
        Move = 1,
        [Description("不会跟随移动")]
        NotMove = 2
    }
    /// <summary>
    /// 分类
    /// </summary>
    public enum eBuffClassify
    {
        [Description("全局buff")]
        Global_Buff =1,
        [Description("战场buff")]
        Battle_Buff = 2
    }

    public int mID;
    public string mName;
    public eBuffType mBuffType;
    public float mBuffParameter_1;
    public float mBuffParameter_2;
    public float mBuffParameter_3;
    public float mBuffTaktTime;
    public eBuffDurationType mBuffDurationType;
    public float mBuffDuration;
    /// <summary>
    /// Stored exactly as read from MutexNumber; this class does not compare it between buffs.
    /// </summary>
    public int mMutexNumber;

    public int mTriggerID;
    public string mBuffIcon;
    public string mBuffAnimation;
    public eBuffFollowType mBuffFollowType;
    public eBuffClassify mBuffClassify;
    public float mBuffCost;
    public eBlindingNodeType mBlindingType;
}
