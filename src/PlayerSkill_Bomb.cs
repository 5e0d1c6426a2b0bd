/*
 * Spawns a bomb-type player skill in one of two modes read from config: a bomb that falls and
 * blows up where it lands, or a mine that lies on the ground and blows up when a monster comes
 * near. PrepareSkillData reads the mode and schedules the end, and PrepareSkillObject builds the
 * first visual. After that, either the PlayerFlying landing callback or a timed Invoke leads on to
 * the damage step. The falling bomb hurts every monster in range at once in OnAttackEffect. The
 * mine sets mFlag, so UpdateSkill starts a repeating CheckAttack that goes off on the first
 * monster found within range.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 炸弹类技能，比如核弹
/// </summary>
public class PlayerSkill_Bomb : IPlayerSkill
{
    /// <summary>
    /// Values match mSkillClass in the skill config, which PrepareSkillData casts straight to this
    /// type; any other value is built the same way as Immediately_Bomb.
    /// </summary>
    public enum eBombType
    {
        Immediately_Bomb = 1,   //立刻爆炸
        TreadOn_Bomb = 2,       //踩上爆炸
    }

    /// <summary>
    /// Current bomb or mine; OnSleepEffect replaces it, and CheckAttack and OnAttackEffect read its
    /// position as the hit point.
    /// </summary>
    private GameObject mObject;     //技能对象
    /// <summary>
    /// Set by OnSleepEffect to arm the mine, and cleared on the first hit so UpdateSkill stops
    /// starting CheckAttack.
    /// </summary>
    private bool mFlag;             //技能标识
    /// <summary>
    /// Seconds since start, summed in UpdateSkill and compared with mSkillDuration.
    /// </summary>
    private float mIntervalTime = 0f;//积累时间
    /// <summary>
    /// Velocity given to PlayerFlying.Move for the falling bomb; it starts at zero and OnSkillEnd
    /// sets it back to zero.
    /// </summary>
    private Vector2 mSpeed = Vector2.zero;  //技能水平速度

    private eBombType mBombType = eBombType.Immediately_Bomb;

    /// <summary>
    /// 技能逻辑数据
    /// </summary>
    protected override void PrepareSkillData()
    {
        transform.gameObject.name = "Skill_" + mSkillID;

        // For example, a config value of 2 gives TreadOn_Bomb and 1 gives Immediately_Bomb.
        mBombType = (eBombType)mSkillConfigData.mSkillClass;
        
        // Ends the skill by name after mSkillDuration seconds; UpdateSkill also calls OnSkillEnd
        // when its own timer reaches the same duration.
        ScheduleHelper.ScheduleOperation(this, "OnSkillEnd", mSkillConfigData.mSkillDuration);
    }
    /// <summary>
    /// 技能表现数据
    /// </summary>
    protected override void PrepareSkillObject()
    {
        switch (mBombType)
        {
            // Mine mode shows the appear effect on the ground, then swaps in the armed mine after
            // 0.4 seconds.
            case eBombType.TreadOn_Bomb:
            {
                mObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mAppearEffect);
                if (null == mObject)
                {
                    return;
                }
                
                GameObjectHelper.AddChild(transform, mObject.transform, true, true);

                mObject.transform.position = PrepareBornPosition();
                // Only the x of the born position is kept; local y and z are forced to 0, so the
                // effect sits on the parent's ground line.
                mObject.transform.localPosition = new Vector3(mObject.transform.localPosition.x, 0f, 0f);
                
                Invoke("OnSleepEffect", 0.4f);
            }
                break;
            // Falling bomb, which is also used for any unknown mSkillClass value.
            case eBombType.Immediately_Bomb:
            default:
            {
                mObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_1);
                if (null == mObject)
                {
                    return;
                }

                GameObjectHelper.AddChild(transform, mObject.transform, true, true);
                
                mObject.transform.position = PrepareBornPosition();
                // Starts the bomb 15 units above the parent at the born x, and PlayerFlying then
                // carries it down.
                mObject.transform.localPosition = new Vector3(mObject.transform.localPosition.x,
                                                              15.0f,
                                                              mObject.transform.localPosition.z);

                AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);

                PlayerFlying tMove = GameObjectHelper.MakeComponentOnObject<PlayerFlying>(mObject);
                if (null != tMove)
                {
                    // The bomb lands 0.9 above the local y of mMinYNode, and then AttackCallBack
                    // runs.
                    tMove.Move(mSpeed, AttackCallBack, BattleSceneNodeManager.Instance.mMinYNode.localPosition.y + 0.9f, false, false);
                }
            }
                break;
        }
    }
    
    protected override void OnDamage()
    {

    }

    /// <summary>
    /// Zeroes the speed and destroys the whole skill object, so every child made here goes with it.
    /// </summary>
    protected override void OnSkillEnd()
    {
        mSpeed = Vector2.zero;

        ClearSkillEffect();
    }

    protected override void UpdateSkill()
    {
        // While the mine is armed, starts the repeating range check, with HeightPercent as both
        // the first delay and the repeat interval.
        if (mFlag)
        {
            InvokeRepeating("CheckAttack", HeightPercent, HeightPercent);
        }

        mIntervalTime += Time.deltaTime;

        // Timed end; for example, with mSkillDuration = 5 the skill ends on the first frame after
        // 5 seconds in total.
        if (mIntervalTime >= mSkillConfigData.mSkillDuration)
        {
            OnSkillEnd();
        }
    }

    /// <summary>
    /// Landing callback from PlayerFlying; the landing point it receives is not used.
    /// </summary>
    private void AttackCallBack(Vector3 vec)
    {
        switch (mBombType)
        {
            case eBombType.Immediately_Bomb:
                OnAttackEffect();
                break;
            case eBombType.TreadOn_Bomb:
                // Mine mode arms one second after landing.
                Invoke("OnSleepEffect", 1.0f);
                break;
        }
    }
    //踩上爆炸类技能的表现与逻辑处理
    private void OnSleepEffect()
    {
        // Swaps in the armed mine from mSkillAnimation_2 at ground level on the born x. mObject
        // now points at it, while the earlier appear effect stays on as a child.
        mObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_2);
        if (null != mObject)
        {
            GameObjectHelper.AddChild(transform, mObject.transform, true, true);

            mObject.transform.position = PrepareBornPosition();
            mObject.transform.localPosition = new Vector3(mObject.transform.localPosition.x, 0f, 0f);
            
            AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_2);
        }

        // Arming here makes UpdateSkill begin CheckAttack, even if the prefab above failed to
        // load.
        mFlag = true;
    }
    //踩上炸弹类别技能的碾压逻辑
    private void CheckAttack()
    {
        // Checks each monster that is not null, is in the monster camp, is alive and is not in
        // HitFall or Pull, and goes off when one is in range.
        foreach (KeyValuePair<int, ICreature> pair in CreatureManager.Instance.CreatureMap)
        {
            if (null == pair.Value)
            {
                continue;
            }

            // 目标和自己不是同一阵营
            if (pair.Value.Camp != (int)ZBattle.BattleCamp.Monster)
            {
                continue;
            }

            // 死亡
            if (pair.Value.Dead)
            {
                continue;
            }

            if (pair.Value.CreatureState == IAnimation.eCreatureState.HitFall || pair.Value.CreatureState == IAnimation.eCreatureState.Pull)
            {
                continue;
            }

            float tMinus;
            float tAtkRange;
            
            Vector3 tPosition = mObject.transform.localPosition;
            //横向距离计算
            tMinus = Mathf.Abs(tPosition.x - pair.Value.transform.localPosition.x);
            // The trigger range is mParameter_2 plus half the monster's width. For example,
            // mParameter_2 = 1 and a width of 2 give a range of 2, so a monster whose local x is
            // 1.7 away sets the mine off.
            tAtkRange = mSkillConfigData.mParameter_2 + pair.Value.GetCreatureSize().x / 2;

            if (tMinus <= tAtkRange)
            {
                // Disarms and stops the repeat first, so the mine goes off only once.
                mFlag = false;
                CancelInvoke("CheckAttack");

                GameObject tExplodeEffect = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_3);
                if (null != tExplodeEffect)
                {
                    GameObjectHelper.AddChild(transform, tExplodeEffect.transform, true, true);
                    tExplodeEffect.transform.localPosition = new Vector3(tExplodeEffect.transform.localPosition.x, tExplodeEffect.transform.localPosition.y, -500f);

                    AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_3);
                }
                // Moves the explosion to the mine's x, 0.9 below it, with z 0; this replaces the z
                // of -500 set above.
                tExplodeEffect.transform.localPosition = new Vector3(mObject.transform.localPosition.x, mObject.transform.localPosition.y - 0.9f, 0f);
                GameObject.Destroy(mObject);
                
                Battle.OnAttackFixedDamage(Player.GetPlayer, pair.Value, CalcSkillDamage(Player.GetPlayer, pair.Value, mSkillConfigData.mSkillHurt), eBlindingNodeType.Chest, false, mSkillConfigData.mHurtDelayTime);
                AudioManager.PlaySound(pair.Value.mMonsterAppearanceMetaData.mSkillHitSound);
                // The knockback x is the monster's x minus the explosion's x, so a monster right
                // of the blast is pushed right and one on the left is pushed left; y uses mForceY.
                pair.Value.HitedEffect(mSkillConfigData, new Vector3(pair.Value.transform.position.x - tExplodeEffect.transform.position.x, mSkillConfigData.mForceY, 0f), eBlindingNodeType.Chest, false);
                pair.Value.HitedBuffEffect(mSkillConfigData);
            }
        }
    }

    private void OnAttackEffect()
    {
        // Acts only while the falling bomb still exists.
        if (null == mObject)
        {
            return;
        }

        GameObject fireEffect = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_2);
        if (null != fireEffect)
        {
            GameObjectHelper.AddChild(transform, fireEffect.transform, true, true);
            
            // The fire effect sits at the bomb's x on local y 0, and that x is the center of the
            // damage check below.
            fireEffect.transform.localPosition = new Vector3(mObject.transform.localPosition.x, 0f, 0f);
            
            AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_2);
        }

        // The bomb is removed before the damage pass, because its x has already been copied into
        // the fire effect.
        GameObject.Destroy(mObject);

        // Unlike CheckAttack, this hits every monster in range in one pass, and it also skips
        // monsters for which CanBeAttack returns false.
        foreach (KeyValuePair<int, ICreature> pair in CreatureManager.Instance.CreatureMap)
        {
            if (null == pair.Value)
            {
                continue;
            }

            // 目标和自己不是同一阵营
            if (pair.Value.Camp != (int)ZBattle.BattleCamp.Monster)
            {
                continue;
            }

            // 死亡
            if (pair.Value.Dead)
            {
                continue;
            }

            if (pair.Value.CreatureState == IAnimation.eCreatureState.HitFall || pair.Value.CreatureState == IAnimation.eCreatureState.Pull)
            {
                continue;
            }

            if (!pair.Value.CanBeAttack())
            {
                continue;
            }

            float tMinus;
            float tAtkRange;

            Vector3 tPosition = fireEffect.transform.localPosition;
            tMinus = Mathf.Abs(tPosition.x - pair.Value.transform.localPosition.x);
            // Same range rule as the mine: mParameter_2 plus half the monster's width.
            tAtkRange = mSkillConfigData.mParameter_2 + pair.Value.GetCreatureSize().x / 2;

            if (tMinus <= tAtkRange)
            {
                Battle.OnAttackFixedDamage(Player.GetPlayer, pair.Value, CalcSkillDamage(Player.GetPlayer, pair.Value, mSkillConfigData.mSkillHurt), eBlindingNodeType.Chest, false, mSkillConfigData.mHurtDelayTime);
                pair.Value.HitedEffect(mSkillConfigData, new Vector3(pair.Value.transform.position.x - fireEffect.transform.position.x, mSkillConfigData.mForceY, 0f), eBlindingNodeType.Chest, false);
                pair.Value.HitedBuffEffect(mSkillConfigData);
            }
        }
    }

    private Vector3 PrepareBornPosition()
    {
        // GetBornPositionX comes from the base class; BattleScene offsets it with a y of 0, and
        // the returned z is 0.
        float tPosX = GetBornPositionX();
        Vector2 offset = BattleScene.Instance.GetOffSetPos(tPosX, 0.0f);

        return new Vector3(offset.x, offset.y, 0f);
    }

    protected void ClearSkillEffect()
    {
        // Destroys the root skill object, not only mObject.
        GameObject.Destroy(mTransform.gameObject);
    }

    private void OnDestroy()
    {
        // Drops the reference to the bomb or mine.
        mObject = null;
    }
}
