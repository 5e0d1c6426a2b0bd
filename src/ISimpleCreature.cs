/*
 * Provides an ICreature in which every override is inert: the death, update, preparation and AI
 * hooks do nothing, and each query or action returns true, so it always counts as movable,
 * attackable, draggable, on land and able to use any skill.
 */
using UnityEngine;

public class ISimpleCreature : ICreature 
{
    override protected void OnCreatureDead()
    {
    }

    override protected void UpdateCreature()
    {
    }

    override protected void UpdateInterval()
    {
    }

    override protected void PrepareCreatureData()
    {
    }

    override protected void PrepareCreature()
    {
    }

    override protected bool CanMove()
    {
        return true;
    }

    override protected bool CanUseSkill(int skill)
    {
        return true;
    }

    override protected bool UseSkill(int skillID)
    {
        return true;
    }

    override public bool CanBeAttack()
    {
        return true;
    }

    /// <summary>
    /// Returns true without reading damage, so nothing about the creature changes here.
    /// </summary>
    override public bool OnDamage(SkillDamage damage)
    {
        return true;
    }

    override public bool CanDrag()
    {
        return true;
    }

    override public void OnDead(SkillConfigData skillData)
    {
    }

    override public void ResetAI()
    {
    }

    override protected void ClearAllAIBehaviour()
    {
    }

    override public void PropsDisappear()
    {
    }

    override public bool IsOnLand()
    {
        return true;
    }
}
