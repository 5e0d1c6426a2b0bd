using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One point monsters charge toward, kept by AttackNodeManager, with the instance ids of the
/// creatures that have locked it.
/// </summary>
public class AttackNode
{
    public enum eAttackNodeType
    {
        /// <summary>
        /// A point on the way; the only kind capped by MaxMonsterCountInAttackNode.
        /// </summary>
        Pass,
        /// <summary>
        /// A marker of the battle scene (BattleSceneNodeManager).
        /// </summary>
        Building,
        /// <summary>
        /// A turret skill standing in the field (PlayerSkill_Firearm).
        /// </summary>
        Obstacle,
        /// <summary>
        /// The player's chariot; attacks on it damage the player.
        /// </summary>
        FrontDoor,
    }

    public Transform mTransform;

    /// <summary>
    /// 1-based, from AttackNodeManager.MaxInstanceID.
    /// </summary>
    public int mInstanceID;

    public List<int> mLockedMonsterID = new List<int>();

    public eAttackNodeType mAttackNodeType;

    public AttackNode(Transform t, eAttackNodeType type)
    {
        mTransform = t;
        mAttackNodeType = type;
        mInstanceID = AttackNodeManager.Instance.MaxInstanceID;
    }

    /// <summary>
    /// Drops the ids of creatures that are gone from CreatureManager or dead.
    /// </summary>
    public void ClearDeadMonsterID()
    {
        for (int i = mLockedMonsterID.Count - 1; i >= 0; i--)
        {
            ICreature creature = CreatureManager.Instance.FindCreature(mLockedMonsterID[i]);
            if (null == creature || creature.Dead)
            {
                mLockedMonsterID.RemoveAt(i);
            }
        }
    }
}
