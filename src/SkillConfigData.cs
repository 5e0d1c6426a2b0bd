/*
 * Describes one skill at one level as loaded from the SkillConfig table, together with the enums
 * its integer columns are cast to. Fields are public and filled by SkillConfigDataManager.Init.
 * The only behavior is RandomHitEffect, which rolls one random number and maps it onto a hit
 * reaction using the row's probability fields.
 */
using System.Collections.Generic;

/// <summary>
/// 技能配置
/// </summary>
public class SkillConfigData {

    /// <summary>
    /// The numbers must stay in step with the SkillType column, because the loader casts that
    /// integer straight to this enum.
    /// </summary>
    public enum eSkillType
    {
        /// <summary>
        /// 钟摆技能
        /// </summary>
        Skill_Pendulum = 1,
        /// <summary>
        /// 落物伤害技能
        /// </summary>
        Skill_FallItem = 2,
        /// <summary>
        /// 鱼雷技能（水下炸弹）
        /// </summary>
        Skill_Marine = 3,
        /// <summary>
        /// 拳套技能
        /// </summary>
        Skill_BoxingGlove = 4,
        /// <summary>
        /// 吸附技能
        /// </summary>
        Skill_Adsorb = 5,
        /// <summary>
        /// 推土机类技能（提前计算运行轨迹，区别于铲车）
        /// </summary>
        Skill_Bulldozer = 6,
        /// <summary>
        /// 炸弹技能类
        /// </summary>
        Skill_Bomb = 7,
        /// <summary>
        /// 漩涡技能
        /// </summary>
        Skill_Vortex = 8,
        /// <summary>
        /// 飞行的道具技能
        /// </summary>
        Skill_FlightProps = 9,
        /// <summary>
        /// 其他类型的技能
        /// </summary>
        Skill_Other = 10,
        /// <summary>
        /// DOT技能
        /// </summary>
        Skill_DOT = 11,
        /// <summary>
        /// 连发
        /// </summary>
        Skill_Chainsaw = 12,
        /// <summary>
        /// 旋风
        /// </summary>
        Skill_Tornado = 13,
        /// <summary>
        /// 强化
        /// </summary>
        Skill_Strengthen = 14,
        /// <summary>
        /// 瘫痪
        /// </summary>
        Skill_Controller = 15,
        /// <summary>
        /// 回复HP类技能
        /// </summary>
        Skill_RecoverHP = 16,
    };

    public enum eConsumptionType
    {
        Energy = 1,//奶牛能量
        Rune = 2,//符文
    }

    public enum eSkillForm
    {
        ActiveSkill = 1,//主动技
        PassiveSkill = 2,//被动技
    }

    public enum eSkillProp
    {
        Attack = 1,
        Duration = 2,
        CoolDown = 3,
        Viruses = 4,
    }

    public enum eShakeType
    {
        Sync = 1,//瞬间震动
        Delay = 2,//延迟震动
    }

    //冷却类型
    public enum eCDType
    {
        AtOnce = 1,
        FinishSkill = 2,
    }

    public enum eBuffTargetType
    {
        Player = 1,
        Enemy = 2,
    }

    //炸弹类型 
    public enum eBallisticType
    {
        Rocket = 1,
    }

    //死亡状态
    public enum eDeathState
    {
        No = 0,
        Yes = 1,
    }

    /// <summary>
    /// 命中类型
    /// </summary>
    public enum eHitEffect
    {
		None = 0,
		SnapeBack = 1,//击退
		Repel = 2,
		Down = 3,
		Hit = 4,//击飞
    }

    public int mSkillID;
    public string mSkillName;
    public int mSkillLevel;
    /// <summary>
    /// Filled from the Activation column and also substituted into mLockDesc at load.
    /// </summary>
    public int mLimitLevel;
    public eConsumptionType mConsumptionType;
    public int mVirusesNum;
    public int mConsumption;
    public eSkillForm mActiveSkill;//主动技
    public int mPassiveConditions;//被动技能触发条件
    public eSkillType mSkillType;
    public int mSkillClass;
    public float mParameter_1;//技能触发威力
    public float mParameter_2;//爆炸半径
    public float mParameter_3;//预警或引导技能时长
    public float mParameter_4;//技能水平偏移量
    public float mParameter_5;//技能垂直偏移量
    public float mSnapeBackProbality;
    public float mRepelProbality;
    public float mDownProbality;
    public float mHitProbality;
    public bool mBossType;
    public float mSkillDuration;
    public float mHurtDelayTime;
    public int mSkillHurt;

    public float mCoolDown;
    public eCDType mCDType;
    public eBuffTargetType mBuffTargetType;
    public int mBuffId;
    public int mSkillCount;
    /// <summary>
    /// Parsed from the Coordinate column as a list of floats by the table reader.
    /// </summary>
    public List<float> mCoordinate;//divide spread or vortex

    public float mIntervalTime;
    /// <summary>
    /// Starts at No, but the loader overwrites it from the Death column for each row it reads.
    /// </summary>
    public eDeathState mDeath = eDeathState.No;
    public eMoneyType mMoneyType;
    public float mForceY;

    public string mHurtEffect;
    public string mDeadEffect;
    public float mDeadEffectTime;

    public float mBrokenProbability;
    public int mCameraShakeID;
    public float mHeadHitProbability;
    public eShakeType mShakeCameraType;
    public float mVirusesRate;
    public float mSkillHurtRate;

    public bool mIsHaveBallistic;
    public string mBulletPath;
    public string mFireEffect;
    public string mAttackEffect;
    public List<int> mSkillProp;
    public List<string> mSkillPropIcon;
    /// <summary>
    /// Holds localized text that has already been formatted with mLimitLevel.
    /// </summary>
    public string mLockDesc;

    //随机一个碰撞效果
    public eHitEffect RandomHitEffect()
    {
        // Random.value lies in [0, 1], and the same draw is tested against every threshold. Below
        // mHitProbality a hit happens, and the knockback chances act as cumulative slices starting
        // at zero. With hit 0.8, SnapeBack 0.2, Repel 0.3 and Down 0.1: 0.1 gives SnapeBack, 0.35
        // Repel, 0.55 Down, 0.7 Hit and 0.9 None.
        float random = UnityEngine.Random.value;
        if (random < mHitProbality)
        {
            if (random < mSnapeBackProbality)
            {
                return eHitEffect.SnapeBack;
            }
            // Slices lying past mHitProbality are never reached, because the outer test has
            // already failed. With hit 0.4 and the values above, neither Down nor Hit can come
            // back.
            if (random < mSnapeBackProbality + mRepelProbality)
            {
                return eHitEffect.Repel;
            }
            if (random < mSnapeBackProbality + mRepelProbality + mDownProbality)
            {
                return eHitEffect.Down;
            }

            return eHitEffect.Hit;
        }

        return eHitEffect.None;
    }
}
