using UnityEngine;

/// <summary>
/// 枪械类AI（未实现）
/// </summary>
public class Firearm_AI : ICreature {

    public Firearm_AI()
    {
    }
    
    public override void ResetAI()
    {
    }

    protected override void OnCreatureDead()
    {

    }

    protected override void UpdateCreature()
    {
    }

    protected override void UpdateInterval()
    {
    }

    protected override void PrepareCreatureData()
    {

    }

    /// <summary>
    /// 准备对象资源
    /// </summary>
    protected override void PrepareCreature()
    {

    }

    /// <summary>
    /// 挨打
    /// </summary>
    /// <param name="damage"></param>
    /// <returns></returns>
    public override bool OnDamage(SkillDamage damage)
    {
        // Dead or invincible objects take no damage, and the call returns false.
        if (!CanBeAttack())
        {
            return false;
        }
        //记录掉血
        HP -= damage.mDamageValue;
        // HP is clamped at zero, so overkill never leaves a negative value.
        if (HP < 0)
            HP = 0;
        return true;
    }

    /// <summary>
    /// 是否可以移动
    /// </summary>
    /// <returns></returns>
    protected override bool CanMove()
    {
        // This object never moves, can't be dragged, and always counts as on land.
        return false;
    }

    /// <summary>
    /// 是否可以使用此技能
    /// </summary>
    /// <param name="skill"></param>
    /// <returns></returns>
    protected override bool CanUseSkill(int skill)
    {
        // Every skill is allowed and reports success without doing anything.
        return true;
    }

    /// <summary>
    /// 使用技能
    /// </summary>
    /// <param name="skillID"></param>
    /// <returns></returns>
    protected override bool UseSkill(int skillID)
    {
        return true;
    }

    /// <summary>
    /// 是否可以受到攻击
    /// </summary>
    /// <returns></returns>
    public override bool CanBeAttack()
    {
        if (Dead)
        {
            return false;
        }
        if (IsInvincible)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 死亡
    /// </summary>
    /// <param name="skillData"></param>
    public override void OnDead(SkillConfigData skillData)
    {
    }

    /// <summary>
    /// 能否拖拽
    /// </summary>
    /// <returns></returns>
    public override bool CanDrag()
    {
        return false;
    }

    /// <summary>
    /// 清除所有的AI状态
    /// </summary>
    protected override void ClearAllAIBehaviour()
    {
    }

    /// <summary>
    /// 怪物消失
    /// </summary>
    public override void PropsDisappear()
    {
    }

    /// <summary>
    /// 判断枪械类对象是否在地上
    /// </summary>
    /// <returns></returns>
    public override bool IsOnLand()
    {
        return true;
    }

    void OnDestroy()
    {

    }
}
