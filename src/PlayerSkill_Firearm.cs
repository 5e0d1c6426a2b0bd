/*
 * A player skill that places a gun at a spawn point, shows a lead-in effect while a wait time
 * counts down, and then fires again and again at the nearest living beast-camp creature along X
 * until its duration runs out. PrepareSkillData reads the timings, places the object and calls
 * CalcNearestMonster once, so mLeft and the facing are set before the first prefab is turned.
 * UpdateSkill swaps the lead-in prefab for the bullet prefab, fires once and, for auxiliary
 * skills, attaches a Firearm_AI creature and registers an obstacle node. After that it fires every
 * mIntervalTime seconds until OnSkillEnd plays the end effect and tears the skill down.
 */
using UnityEngine;

public class PlayerSkill_Firearm : IPlayerSkill
{
    private GameObject mLightObject;

    private GameObject mBulletObject;

    private ICreature mCreature;

    private float mDurationTime = 0f; //技能持续时间

    private float mIntervalTime = 0f; //技能攻击间隔

    private float mWaitTime = 0f; //等待多久开炮

    /// <summary>
    /// Seconds since the last shot, counted only after firing starts and reset to zero by each
    /// interval shot.
    /// </summary>
    private float mTime = 0f;

    /// <summary>
    /// Set by CalcNearestMonster: true when the target is at or to the right of this skill's X,
    /// false when it is to the left; picks effect facing and the sign of hit-back speed.
    /// </summary>
    private bool mLeft = true;

    public enum eFireArmType
    {
        Robot = 1,
        Item = 2
    }

    /// <summary>
    /// Latches true once the wait expires, so the bullet prefab, AI and first shot are set up only
    /// once.
    /// </summary>
    private bool mIsFire = false;

    /// <summary>
    /// Child named "effect" inside the bullet prefab; null until firing, so CalcNearestMonster only
    /// flips it after that.
    /// </summary>
    private GameObject mEffect;

    private ParticleSystem[] mParticles;

    protected override void PrepareSkillData()
    {
        mDurationTime = mSkillConfigData.mSkillDuration;
        mIntervalTime = mSkillConfigData.mParameter_2;
        mWaitTime = mSkillConfigData.mParameter_3;

        gameObject.name = "Skill_" + mSkillID;
        transform.position = PrepareBornPosition();
        // Keeps the X from the spawn position but forces local Y to 0 and local Z to -10.
        transform.localPosition = new Vector3(transform.localPosition.x, 0f, -10f);


        // The result is discarded; the call runs for its side effect of setting mLeft and flipping
        // this transform, which the next branch reads to orient the light prefab.
        CalcNearestMonster();
        

        mLightObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_1);
        if (null != mLightObject)
        {
            GameObjectHelper.AddChild(transform, mLightObject.transform);
            AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);
            if (mLeft == false)
            {
                mLightObject.transform.localScale = new Vector3(-1, 1, 1);
                mLightObject.transform.localRotation = Quaternion.Euler(0, 180, 0);
            }
            else
            {
                mLightObject.transform.localScale = Vector3.one;
                mLightObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            }
        }        
    }

    protected override void PrepareSkillObject()
    {

    }

    protected override void OnDamage()
    {

    }

    protected override void OnSkillEnd()
    {
        EndEffect();
        // Auxiliary skills must first remove their obstacle node, and are destroyed only if that
        // removal succeeds; immediate skills are destroyed directly; other skill classes are not
        // destroyed here.
        if (mSkillConfigData.mSkillClass == (int)IPlayerSkill.eSkillType.eST_AuxiliarySkill)
        {
           ClearSkillEffect();
        }
        else if (mSkillConfigData.mSkillClass == (int)IPlayerSkill.eSkillType.eST_ImmediatelySkill)
        {
            Destroy(gameObject);
        }
    }

    private void OnDestroy()
    {
        mLightObject = null;
        mBulletObject = null;
        mCreature = null;
    }

    private void InitAIData()
    {
        // Immediate skills get no AI creature and no node, so mCreature stays null and the player
        // counts as the attacker.
        if (mSkillConfigData.mSkillClass == (int)IPlayerSkill.eSkillType.eST_ImmediatelySkill)
        {
            return;
        }

        mCreature = mBulletObject.AddComponent<Firearm_AI>();

        AttackNodeManager.Instance.AddNode(transform, AttackNode.eAttackNodeType.Obstacle);


        // mParameter_1 holds the chariot metadata id, looked up at the skill's level; properties
        // are set up only if the lookup succeeds.
        mCreature.mChariotMetaData = ChariotMetaDataManager.Instance.GetMetaData((int)mSkillConfigData.mParameter_1, mSkillConfigData.mSkillLevel);
        if (mCreature.mChariotMetaData != null)
        {
            mCreature.InitProperty();
        }
    }

    protected override void UpdateSkill()
    {
        if (null == mTransform)
        {
            return;
        }

        mWaitTime -= Time.deltaTime;

        // Runs on the first frame where the countdown reaches zero or below, then never again
        // because of mIsFire.
        if (mWaitTime <= 0f && mIsFire == false)
        {
            mIsFire = true;
            Destroy(mLightObject);
            mBulletObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_2);
            mEffect = GameObjectHelper.GetComponentInChildren<Transform>(mBulletObject, "effect").gameObject;
            mParticles = mEffect.GetComponentsInChildren<ParticleSystem>();
            if (null != mBulletObject)
            {
                GameObjectHelper.AddChild(transform, mBulletObject.transform);
                AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_2);
                OnAttackEffect();
            }
            InitAIData();
        }


        // Until the gun fires, neither the duration nor the shot interval counts down.
        if (mIsFire == false)
        {
            return;
        }

        mDurationTime -= Time.deltaTime;

        mTime += Time.deltaTime;

        // Execution goes on after OnSkillEnd, so the interval check below still runs in this same
        // frame.
        if (mDurationTime <= 0f)
        {
            OnSkillEnd();
        }

        // With an interval of 0.5, a shot happens on the first frame where mTime reaches 0.5;
        // resetting to zero drops any overshoot.
        if (mTime >= mIntervalTime)
        {
            OnAttackEffect();
            mTime = 0f;
        }
    }

    protected void ClearSkillEffect()
    {
        if (AttackNodeManager.Instance.RemoveNode(transform, AttackNode.eAttackNodeType.Obstacle) == true)
        {
            Destroy(gameObject);
        }
    }


    protected void OnAttackEffect()
    {
        // Particles replay on every call, even when no target is found or the shot is skipped
        // below.
        for (int i = 0; i < mParticles.Length; i++)
        {
            mParticles[i].Play();
        }

        // An auxiliary skill cannot shoot until its AI creature exists, and ends itself once that
        // creature's HP is zero or below.
        if (mSkillConfigData.mSkillClass == (int)IPlayerSkill.eSkillType.eST_AuxiliarySkill)
        {
            if (null == mCreature)
            {
                return;
            }
            if (mCreature.HP <= 0f)
            {
                OnSkillEnd();
                return;
            }
        }
        // The target is picked again on every shot, which also turns the gun and its effect toward
        // it.
        ICreature attackMonster = CalcNearestMonster();

        if (null == attackMonster)
        {
            return;
        }

        Vector3 pos = attackMonster.transform.position;
        // Targets whose X lies outside the battlefield's left and right borders are not hit.
        if (pos.x < BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x ||
            pos.x > BattleSceneNodeManager.Instance.mRightTopBorder.position.x)
        {
            return;
        }

        // The looked-up data is used only to check that it exists; if it is missing, the shot is
        // aborted with an error log.
        SkillAppearanceData skillAppearanceData = SkillAppearanceDataManager.Instance.GetMetaData(mSkillID, 1);

        if (skillAppearanceData == null)
        {
            Debug.LogError("Fail to Find SkillAppearance MetaData " + mSkillID);
            return;
        }

        AudioManager.PlaySound(attackMonster.mMonsterAppearanceMetaData.mSkillHitSound);

            // When the config marks the skill as lethal, HP is set to zero before the damage call.
            if (mSkillConfigData.mDeath == SkillConfigData.eDeathState.Yes)
            {
                attackMonster.HP = 0;
            }

        // The attacker passed for damage is the AI creature for auxiliary skills and the player
        // for immediate skills; other skill classes deal no damage.
        if (mSkillConfigData.mSkillClass == (int)IPlayerSkill.eSkillType.eST_AuxiliarySkill)
        {
            Battle.OnAttackFixedDamage(mCreature, attackMonster, CalcSkillDamage(mCreature, attackMonster, mSkillConfigData.mSkillHurt), eBlindingNodeType.Chest, false);
        }
        else if (mSkillConfigData.mSkillClass == (int)IPlayerSkill.eSkillType.eST_ImmediatelySkill)
        {
            Battle.OnAttackFixedDamage(Player.GetPlayer, attackMonster, CalcSkillDamage(Player.GetPlayer, attackMonster, mSkillConfigData.mSkillHurt), eBlindingNodeType.Chest, false);
        }


          // Hit-back pushes along +X when mLeft is true and along -X otherwise, i.e. away from the
          // gun.
          attackMonster.HitedEffect(mSkillConfigData, new Vector3(mLeft == false ? -GameConfig.HitBackSpeed : GameConfig.HitBackSpeed, 0f, 0f), eBlindingNodeType.Chest, false);
    }

    private void OnShotCallBack(Vector3 pos)
    {
        if (null == mBulletObject)
        {
            return;
        }
        Destroy(mBulletObject);
    }

    /// <summary>
    /// Scans for beast-camp creatures that are not dead, falling or being pulled, and keeps the one
    /// nearest in X; on equal distance the later one wins because of &gt;=. Example: skill at x=0
    /// with creatures at -3 and 2 picks the one at 2, offsetX = -2, so mLeft becomes true and scale
    /// stays one.
    /// </summary>
    protected ICreature CalcNearestMonster()
    {
        if (null == CreatureManager.Instance)
        {
            return null;
        }
        if (CreatureManager.Instance.CreatureMap.Count <= 0)
        {
            return null;
        }
    
        ICreature attackMonster = null;
        foreach (var kvp in CreatureManager.Instance.CreatureMap)
        {
            if (null == kvp.Value)
            {
                continue;
            }
            if (kvp.Value.Camp != (int)ICreature.eCampType.BEAST)
            {
                continue;
            }

            if (kvp.Value.Dead)
            {
                continue;
            }

            if (kvp.Value.CreatureState == IAnimation.eCreatureState.HitFall ||
                kvp.Value.CreatureState == IAnimation.eCreatureState.Pull)
            {
                continue;
            }

            float nearestDistance = 0f;
            if (null == attackMonster)
            {
                // The 1000 only matters as a starting bound; the first valid creature is accepted
                // anyway because of the null check.
                nearestDistance = 1000f;
            }
            else
            {
                nearestDistance = Mathf.Abs(transform.position.x - attackMonster.transform.position.x);
            }
            float distance = 0f;
            distance = Mathf.Abs(transform.position.x - kvp.Value.transform.position.x);
            if (nearestDistance >= distance || null == attackMonster)
            {
                if (kvp.Value.Camp != (int)ICreature.eCampType.HERO)
                {
                    attackMonster = kvp.Value;
                }
            }
        }

        if (null == attackMonster)
        {
            return null;
        }
    
       
        // Positive offset means the target is to the left, so the skill and its effect are
        // mirrored by negative X scale plus a 180° Y turn.
        float offsetX = transform.position.x - attackMonster.transform.position.x;
        if (offsetX > 0)
        {
            mLeft = false;
            transform.localScale = new Vector3(-1f, 1f, 1f);
            if (null != mEffect)
            {
                mEffect.transform.localScale = new Vector3(-1f, 1f, 1f);
                mEffect.transform.localRotation = Quaternion.Euler(0, 180, 0);
            }
        }
        else
        {
            mLeft = true;
            transform.localScale = Vector3.one;
            if (null != mEffect)
            {
                mEffect.transform.localScale = Vector3.one;
                mEffect.transform.localRotation = Quaternion.Euler(0, 0, 0);
            }
        }

        return attackMonster;
    }

    private Vector3 PrepareBornPosition()
    {
        // Converts the spawn X into scene coordinates at Y offset 0; Z is set to 0.
        Vector2 vec2 = BattleScene.Instance.GetOffSetPos(GetBornPositionX(), 0f);
        return new Vector3(vec2.x, vec2.y, 0f);
    }


    private void EndEffect()
    {
        GameObject light = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_3);
        if (null != light)
        {
            GameObjectHelper.AddChild(transform, light.transform);
            AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_3);
            // After being attached, the end effect is moved to this object's parent, so destroying
            // this skill object does not destroy it.
            light.transform.parent = transform.parent;
            // Both branches keep unit scale; only the Y rotation follows the facing.
            if (mLeft == false)
            {
                light.transform.localScale = Vector3.one;
                light.transform.localRotation = Quaternion.Euler(0, 180, 0);
            }
            else
            {
                light.transform.localScale = Vector3.one;
                light.transform.localRotation = Quaternion.Euler(0, 0, 0);
            }
        }
    }
}
