/*
 * Applies the configured buff either to the player, with a sound and a cooldown, or to every
 * creature outside the player camp, then removes itself on its first update.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// buff类技能，比如多重射击
/// </summary>
public class PlayerSkill_Buff : IPlayerSkill
{
    public enum eBuffEffectiveTarget
    {
        Player = 0, //玩家
        Monster = 1,//怪物
    }

    /// <summary>
    /// Public, so the target side is set from outside this class; it defaults to the player.
    /// </summary>
    public eBuffEffectiveTarget eTarget = eBuffEffectiveTarget.Player;  //Buff生效目标

    /// <summary>
    /// 技能逻辑数据
    /// </summary>
    protected override void PrepareSkillData()
    {
        transform.gameObject.name = "Skill_" + mSkillID;
    }
    /// <summary>
    /// 技能表现数据
    /// </summary>
    protected override void PrepareSkillObject()
    {
        if (eBuffEffectiveTarget.Player == eTarget)
        {
            // Only the player branch plays the sound and starts the item cooldown for
            // mSkillDuration seconds.
            Player.GetPlayer.AddBuff(mSkillConfigData.mBuffId);

            AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);

            // 启动冷却时间
            mSkillItem.StartUseCD(mSkillConfigData.mSkillDuration);
        }
        else
        {
            // Every creature whose camp is not the player camp gets the buff.
            foreach (KeyValuePair<int, ICreature> pair in CreatureManager.Instance.CreatureMap)
            {
                // 目标和自己不是同一阵营
                if (pair.Value.Camp != (int)ZBattle.BattleCamp.Player)
                {
                    // 添加BUFF效果
                    pair.Value.AddBuff(mSkillConfigData.mBuffId);
                }
            }
        }
    }
    
    protected override void OnDamage()
    {
        
    }

    protected override void OnSkillEnd()
    {
        GameObject.Destroy(transform.gameObject);
    }

    protected override void UpdateSkill()
    {
        // One-shot: once mTransform exists, the skill object is destroyed on its first update.
        if (null == mTransform)
        {
            return;
        }

        OnSkillEnd();
    }

    private void OnDestroy()
    {

    }
}
