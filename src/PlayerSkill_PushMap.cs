/*
 * Sends a wave across the field at ground level, damaging and knocking back each grounded monster
 * it passes. PrepareSkillData picks a direction at random and must set mPushType before
 * PrepareBornPosition reads it. PrepareSkillObject then attaches the prefab, mirrored through
 * AutoRollover to match the direction. Each UpdateSkill call moves the child mObject rather than
 * the root, ends the skill once it passes the far border, and otherwise runs CaleAttackRange,
 * which filters monsters and hands each to OnAttack. Here mAttackedMonsterList is only cleared on
 * destroy, so each monster is hit at most once per cast; PlayerSkill_Tornado clears it between
 * passes.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSkill_PushMap : IPlayerSkill
{
    public enum ePushType
    {
        LeftToRight = 1,
        RightToLeft = 2,
    }

    /// <summary>
    /// UpdateSkill moves mObject by a tenth of this value per second, so 50 gives 5 units per
    /// second.
    /// </summary>
    protected float mSpeedX;
    protected GameObject mObject;
    protected ePushType mPushType = ePushType.LeftToRight;
    protected List<ICreature> mAttackedMonsterList = new List<ICreature>();

    protected override void PrepareSkillData()
    {
        // Random.Range with int arguments excludes the upper bound and gives 0 or 1, so adding 1
        // yields either push type with equal odds.
        mPushType = (ePushType)(Random.Range(0, 2) + 1);
        mSpeedX = mSkillConfigData.mParameter_1;

        transform.gameObject.name = "Skill_" + mSkillID;
        transform.position = PrepareBornPosition();

        // Replaces the -3 from PrepareBornPosition with a local depth of -100.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -100);
    }

    /// <summary>
    /// Both branches build the same prefab. They differ only in the AutoRollover flags: true for
    /// left-to-right and false for right-to-left.
    /// </summary>
    protected override void PrepareSkillObject()
    {
        string prefabName = mSkillAppearanceData.mSkillAnimation_1;
        if (mPushType == ePushType.LeftToRight)
        {
            mObject = GameObjectHelper.InstantiatePrefab(prefabName);                 
            if ( null != mObject )
            {
                GameObjectHelper.AddChild(transform, mObject.transform);                
                AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);              
                AutoRollover autoRollover = mObject.GetComponent<AutoRollover>();
                if (null != autoRollover)
                {
                    autoRollover.SetRollover(AutoRollover.eObjectType.Model, true);
                    autoRollover.SetRotate(AutoRollover.eObjectType.Particle, true);
                }
            }
        }
        else if (mPushType == ePushType.RightToLeft)
        {
            mObject = GameObjectHelper.InstantiatePrefab(prefabName);
            if ( null != mObject )
            {
                GameObjectHelper.AddChild(transform, mObject.transform);                
                AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);               
                AutoRollover autoRollover = mObject.GetComponent<AutoRollover>();
                if (null != autoRollover)
                {
                    autoRollover.SetRollover(AutoRollover.eObjectType.Model, false);
                    autoRollover.SetRotate(AutoRollover.eObjectType.Particle, false);
                }
            }
        }
    }

    protected override void OnDamage()
    {
    }

    /// <summary>
    /// mObject is a child of the root, so destroying the root removes it too.
    /// </summary>
    protected override void OnSkillEnd()
    {
        DestroyObject(mTransform.gameObject);
    }

    protected override void UpdateSkill()
    {
        if (null == mTransform)
        {
            return;
        }

        bool isEnd = false;

        if (mPushType == ePushType.LeftToRight)
        {
            if ( null == mObject )
            {
                return;
            }
            mObject.transform.position += Vector3.right * mSpeedX / 10 * Time.deltaTime;

            Vector3 tmpPos = mObject.transform.position;
            // The left-to-right end test uses BattleScene's top-right corner, while the
            // right-to-left test uses BattleSceneNodeManager's left border.
            if (tmpPos.x > (BattleScene.Instance.mTopRight.position.x))
            {
                isEnd = true;
            }
        }
        else if (mPushType == ePushType.RightToLeft)
        {
            if ( null == mObject )
            {
                return;
            }
            mObject.transform.position += Vector3.left * mSpeedX / 10 * Time.deltaTime;

            Vector3 tmpPos = mObject.transform.position;
            if (tmpPos.x < (BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x))
            {
                isEnd = true;
            }
        }


        // Returning right after OnSkillEnd skips the hit test on the frame the wave leaves the
        // field.
        if (isEnd)
        {
            OnSkillEnd();

            return;
        }

        CaleAttackRange(true);
    }

    /// <summary>
    ///Monster To Player
    /// </summary>
    public void CaleAttackRange(bool canAttackFly = true)
    {
        foreach (var item in CreatureManager.Instance.CreatureMap)
        {
            if (null == item.Value)
            {
                continue;
            }

            if (item.Value.Camp != (int)eCamp.Monster)
            {
                continue;
            }

            if (item.Value.Dead)
            {
                continue;
            }

            if((item.Value.CreatureState == IAnimation.eCreatureState.HitFall) || (item.Value.CreatureState == IAnimation.eCreatureState.Pull))
            {
                continue;
            }

            // Beyond the shared filters, a monster must be attackable and on land, so airborne
            // targets are skipped even when canAttackFly is true.
            if (!item.Value.CanBeAttack())
            {
                continue;
            }

            if (!item.Value.IsOnLand())
            {
                continue;
            }

            // canAttackFly only excludes the Fly zombie type. Any other creature in the air is
            // already dropped by IsOnLand.
            if(!canAttackFly)
            {
                if (item.Value.mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Fly)
                {
                    continue;
                }
            }

            // The knockback direction follows the push type in effect on this call.
            if (mPushType == ePushType.LeftToRight)
            {
                OnAttack(mObject, item.Value, false);
            }
            else if (mPushType == ePushType.RightToLeft)
            {
                OnAttack(mObject, item.Value, true);
            }
        }
    }

    void OnAttack(GameObject obj, ICreature monster, bool bToLeft)
    {
        if ( null == obj )
        {
            return;
        }

        // Only horizontal distance counts. For example, mParameter_2 of 30 and a monster 40 wide
        // give a radius of 30 + 20 = 50 in converted units.
        float distancex = Mathf.Abs(obj.transform.position.x- monster.transform.position.x)*  BattleNormal.Define.PixelConversionMeter;
        float radius = mSkillConfigData.mParameter_2 + monster.GetCreatureSize().x/ 2;
        {
            // The list check makes each monster take damage once per list lifetime, however many
            // frames it stays in range.
            if (distancex <= radius  && !mAttackedMonsterList.Contains(monster))
            {
                mAttackedMonsterList.Add(monster);
                Battle.OnAttackFixedDamage(Player.GetPlayer, monster, CalcSkillDamage(Player.GetPlayer, monster, mSkillConfigData.mSkillHurt), eBlindingNodeType.Chest, false, mSkillConfigData.mHurtDelayTime);
            
                float forceX = 0;
                if (bToLeft)
                {
                    forceX = -mSkillConfigData.mParameter_4;
                }
                else
                {
                    forceX = mSkillConfigData.mParameter_4;
                 }

                AudioManager.PlaySound(monster.mMonsterAppearanceMetaData.mSkillHitSound);
                
                // An mParameter_5 of -1 replaces the push direction with a coin flip between
                // -mParameter_4 and +mParameter_4.
                if (mSkillConfigData.mParameter_5 == -1)
                {
                    float randomForce = UnityEngine.Random.Range(0, 2) != 0 ? -mSkillConfigData.mParameter_4 : mSkillConfigData.mParameter_4;
                    forceX = randomForce;
                }

                // forceY is drawn within 25% of mForceY. For example, 8 gives a value between 6
                // and 10.
                float radio = mSkillConfigData.mForceY * 0.25f;
                float forceY = UnityEngine.Random.Range(mSkillConfigData.mForceY - radio, mSkillConfigData.mForceY + radio);
                monster.HitedEffect(mSkillConfigData, new Vector3(forceX, forceY, 0), eBlindingNodeType.Chest,false);

                monster.HitedBuffEffect(mSkillConfigData);
            }
        }
    }

    /// <summary>
    /// Starts at the left or right border, according to mPushType, at the height of mMinYNode. If
    /// mPushType held neither value, the position stays Vector3.zero.
    /// </summary>
    public Vector3 PrepareBornPosition()
    {
        Vector3 pos = Vector3.zero;
        float posY;
        if (mPushType == ePushType.LeftToRight)
        {
            posY = BattleSceneNodeManager.Instance.mMinYNode.position.y;
            pos = new Vector3(BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x,
                posY,
                -3);
        }
        else if (mPushType == ePushType.RightToLeft)
        {
            posY = BattleSceneNodeManager.Instance.mMinYNode.position.y;
            pos = new Vector3(BattleSceneNodeManager.Instance.mRightTopBorder.position.x,
                posY,
                -3);
        }

        return pos;
    }

    void OnDestroy()
    {
        mObject = null;
        mAttackedMonsterList.Clear();
    }
}
