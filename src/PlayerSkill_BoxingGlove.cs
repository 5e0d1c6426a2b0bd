/*
 * Strikes once at the born point. It shows an animation, gathers the monsters within range of that
 * point and pushes each one sideways with a buff effect, then removes itself when mDuration runs
 * out. PrepareSkillData sets the root position that PrepareSkillObject uses as the center of the
 * hit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 拳套技能，比如光之幻影  
/// </summary>
public class PlayerSkill_BoxingGlove : IPlayerSkill
{
    enum eEffectType
    {
        ChoosePoint = 1,    //戳点
    }

    /// <summary>
    /// Remaining lifetime in seconds, counted down in UpdateSkill.
    /// </summary>
    private float mDuration = 0f;
    private eEffectType mEffectType;
    /// <summary>
    /// Targets gathered once in PrepareSkillObject and used straight away by OnAttackEffect.
    /// </summary>
    private List<ICreature> mAttackMonsters = new List<ICreature>();

    /// <summary>
    /// 技能逻辑数据
    /// </summary>
    protected override void PrepareSkillData()
    {
        mDuration = mSkillConfigData.mSkillDuration;
        transform.gameObject.name = "Skill_" + mSkillID;
        //技能初始坐标
        transform.position = PrepareBornPosition();
    }
    /// <summary>
    /// 技能表现数据
    /// </summary>
    protected override void PrepareSkillObject()
    {
        GameObject tObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_1);
        if (null == tObject)
        {
            return;
        }
        
        GameObjectHelper.AddChild(transform, tObject.transform, true, true);
        AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);

        // Moves the animation one unit along local z.
        tObject.transform.localPosition += Vector3.forward;
        //计算攻击范围圈的中心点坐标
        Vector3 tPosition = new Vector3(transform.localPosition.x, 0.0f, 0.0f);
        //根据中心点坐标和攻击范围确定被击中目标
        mAttackMonsters = PlayerSkillManager.GetMonstersByRange(tPosition, mSkillConfigData.mParameter_2, true);

        // The hit is applied within this same setup call, so only monsters in range at cast time
        // are affected.
        OnAttackEffect();
    }
    
    protected override void OnDamage()
    {

    }

    protected override void OnSkillEnd()
    {
        GameObject.Destroy(mTransform.gameObject);
    }

    protected override void UpdateSkill()
    {
        mDuration -= Time.deltaTime;
        if (mDuration <= 0.0f)
        {
            OnSkillEnd();
        }
    }

    private void OnAttackEffect()
    {
        // A null or empty target list means no effect at all.
        if (null == mAttackMonsters || 0 >= mAttackMonsters.Count)
        {
            return;
        }

        for (int tIndex = 0; tIndex < mAttackMonsters.Count; tIndex++)
        {
            if (null == mAttackMonsters[tIndex])
            {
                continue;
            }
            
            // 做部分击飞效果
            AudioManager.PlaySound(mAttackMonsters[tIndex].mMonsterAppearanceMetaData.mSkillHitSound);
            // 受击方向计算
            int tParam = 0;
            // The direction depends only on which side of local x 0 the monster is on, not on the
            // hit center. For example, x = -2 with mParameter_3 = 5 gives a force of (-5, 0, 0),
            // and x = 0 counts as the right side.
            if (mAttackMonsters[tIndex].transform.localPosition.x >= 0)
            {
                tParam = 1;
            }
            else
            {
                tParam = -1;
            }
            // This class applies knockback and buff effects but makes no Battle damage call
            // itself.
            mAttackMonsters[tIndex].HitedEffect(mSkillConfigData, new Vector3(mSkillConfigData.mParameter_3 * tParam, 0.0f, 0.0f), eBlindingNodeType.Chest, false);
            mAttackMonsters[tIndex].HitedBuffEffect(mSkillConfigData);
        }
    }

    private Vector3 PrepareBornPosition()
    {
        float tPosX = GetBornPositionX();
        Vector2 offset = BattleScene.Instance.GetOffSetPos(tPosX, 0.0f);

        return new Vector3(offset.x, offset.y, 0.0f);
    }

    private void OnDestroy()
    {
        // Empties the target list when the skill object is destroyed.
        if (null != mAttackMonsters)
        {
            mAttackMonsters.Clear();
        }
    }
}
