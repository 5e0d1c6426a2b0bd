using UnityEngine;

/// <summary>
/// 技能对象基类
/// </summary>
public abstract class IPlayerSkill : ISimpleCreature
{
    /// <summary>
    /// Kinds of the turret skill, compared with the SkillClass column (mSkillClass). The column
    /// numbers its classes from 1, and PlayerSkill_Firearm.eFireArmType names the same two rows:
    /// Robot = 1 stays in the field as an Obstacle attack node with its own HP (auxiliary), and
    /// Item = 2 fires for the player and goes (immediate).
    /// </summary>
    public enum eSkillType
    {
        eST_AuxiliarySkill = 1,
        eST_ImmediatelySkill = 2,
    }

    public MarineMetaData mMarineData;      //关联的士兵数据
    public GunsDetailMetaData mGunData;     //关联的枪支数据
    public IPlayerSkill mMarine;            //关联的士兵对象
    public UIRoleItem mSkillItem;           //施放这个技能的滚动条

    protected int mSkillID;                 //技能ID
    protected float mPositionX;                //坐标
    protected SkillConfigData mSkillConfigData;  //技能详细数据对象
    protected SkillAppearanceData mSkillAppearanceData; //技能对象数据
    protected bool mStopState;

    protected abstract void PrepareSkillData();

    protected abstract void PrepareSkillObject();

    protected abstract void OnDamage();

    protected abstract void OnSkillEnd();

    protected abstract void UpdateSkill();

    /// <summary>
    /// 用于判定目标
    /// 1.算卡
    /// 2.蓄力增伤
    /// 3.最大蓄力时间
    /// 4.出卡，回收
    /// 
    /// </summary>
    /// <param name="c"></param>
    public virtual void OnCheckTarget(ICreature c)
    {
    }

    public virtual void StrengthenBegin(SkillConfigData data)
    {
    }

    /// <summary>
    /// 开始回血
    /// </summary>
    /// <param name="data"></param>
    public virtual void RecoverHPBegin(SkillConfigData data)
    {

    }

    public virtual void ResetStand()
    {
    }

    public void SetStopState(bool bStop)
    {
        mStopState = bStop;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="skillID"></param>
    /// <param name="level"></param>
    /// <param name="posX"></param>
    public void Init(int skillID, int level, float posX)
    {
        mSkillID = skillID;
        mPositionX = posX;
        //取得技能对象详细数据
        mSkillConfigData = SkillConfigDataManager.Instance.GetMetaData(mSkillID, level);
        if (null == mSkillConfigData)
        {
            Debug.LogError("Fail to Find SkillConfig MetaData " + mSkillID);
            return;
        }
        //取得技能对象外观数据
        mSkillAppearanceData = SkillAppearanceDataManager.Instance.GetMetaData(mSkillID, level);
        if (null == mSkillAppearanceData)
        {
            Debug.LogError("Fail to Find SkillAppearence MetaData " + mSkillID);
            return;
        }
    }

    /// <summary>
    /// 初始化组件对应的士兵数据
    /// </summary>
    /// <param name="data"></param>
    public void InitMarine(MarineMetaData data)
    {
        mMarineData = data;
    }

    /// <summary>
    /// 初始化枪支数据
    /// </summary>
    /// <param name="data"></param>
    public void InitGunData(GunsDetailMetaData data)
    {
        mGunData = data;
    }

    protected override void PrepareCreatureData()
    {
    }

    /// <summary>
    /// 准备技能对象资源
    /// </summary>
    protected override void PrepareCreature()
    {
        // The transform is cached before the subclass steps run, so they can use mTransform.
        mTransform = transform;
        //设置为技能对象
        CreatureType = eCreatureType.Skill;
        //准备技能对象数据
        PrepareSkillData();
        //准备技能对象
        PrepareSkillObject();
        //判断是否需要进行屏幕震动（需要在创建技能对象之后才运行震屏）
        if (mSkillConfigData.mCameraShakeID != 0 && mSkillConfigData.mShakeCameraType == SkillConfigData.eShakeType.Sync)
        {
            BattleScene.Instance.ShakeCamera(mSkillConfigData.mCameraShakeID);
        }
    }

    /// <summary>
    /// 对象每帧调用
    /// </summary>
    protected override void UpdateCreature()
    {
        // The skill and its cooldown stop updating while the game is over or paused.
        if (BattleScene.Instance.GameOver) return;
        if (BattleScene.IsPause) return;
        //更新技能
        UpdateSkill();

        if (null != mCoolDown)
        {
            mCoolDown.Update();
        }
    }

    /// <summary>
    /// 取得技能出生Node对应的世界坐标（X值）
    /// </summary>
    /// <returns></returns>
    public float GetBornPositionX()
    {
        // A value of exactly 2 is returned as it is, with no mirroring by camera side.
        if (mPositionX == 2)
        {
            return mPositionX;
        }
        float x = 0;
        float cameraX = Camera.main.transform.localPosition.x;
        // When the camera x is zero or more, the position is mirrored, e.g. 0.3 becomes 0.7.
        if (cameraX < 0)
        {
            x = mPositionX;
        }
        else
        {
            x = 1 - mPositionX;
        }
        return x;
    }

    /// <summary>
    /// 计算技能对对象的伤害值
    /// 攻击者-防御者(伤害)*攻击系数
    /// </summary>
    /// <param name="src"></param>
    /// <param name="dst"></param>
    /// <param name="damageValue"></param>
    /// <returns></returns>
    public float CalcSkillDamage(ICreature src, ICreature dst, float damageValue)
    {
        // Damage is at least 1, e.g. 10 * 1.0 - 12 * 1.0 = -2 becomes 1.
        return Mathf.Max(1, damageValue * src.AttackRatio - dst.mCreatureMetaData.mAc * dst.DefenceRatio);
    }

    /// <summary>
    /// 计算士兵普通攻击技能对对象的伤害值
    /// 攻击者-防御者(伤害)*攻击系数
    /// </summary>
    /// <param name="src"></param>
    /// <param name="dst"></param>
    /// <param name="damageValue"></param>
    /// <returns></returns>
    public float CalcMarineDamage(ICreature src, ICreature dst, float damageValue)
    {
        return Mathf.Max(1, damageValue * src.AttackRatio - dst.mCreatureMetaData.mAc * dst.DefenceRatio);
    }

    public virtual void OnAttackByPos(Vector3 vec)
    {
    }

    void OnDestroy()
    {
        mSkillConfigData = null;
        mSkillAppearanceData = null;
    }
}
