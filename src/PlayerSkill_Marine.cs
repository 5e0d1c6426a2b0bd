/*
 * Runs one player-side gun unit every frame: UpdateSkill keeps or replaces a target, then
 * UpdateAttackTime fires once per interval while the unit is ready. Each shot spends one clip
 * round, aims and animates the model in CalcRoatation, then CheckBallistic either hurts at once
 * (Normal, Straight) or spawns a projectile object given this unit, the target and the facing,
 * while the public OnEffectDamage spawns an explosion and deals area damage around a point. An
 * empty clip plays a reload animation; a delayed EndKreload and a later animator-state check in
 * UpdateAttackTime end it through ReStartFight. StrengthenBegin and StrengthenEnd temporarily
 * overwrite gun and skill config values, saving the originals on the first begin, and
 * RecoverHPBegin turns a share of dealt damage into player healing for a timed span.
 * PrepareSkillData must run before PrepareSkillObject, because the sign placement and model setup
 * read the values it copies.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class PlayerSkill_Marine : IPlayerSkill
{
    /// <summary>
    /// Numbering starts at 1 because PrepareSkillData casts mSkillConfigData.mSkillClass straight
    /// to this enum: 1 is Normal, 2 Rocket, 3 Straight.
    /// </summary>
    public enum eMarineType : int
    {
        Normal = 1,

        Rocket,

        Straight
    }

    public string mEffectMusic;

    private GameObject mBulletObject;

    private ICreature mTarget = null;

    /// <summary>
    /// Creature last passed to OnCheckTarget; UpdateTarget retries it each frame and promotes it to
    /// mTarget whenever it is in range and matches the shoot type.
    /// </summary>
    private ICreature mChooseTarget = null;

    /// <summary>
    /// Local position of the target at the last Rocket aim; CheckBallistic repeats the same 3-unit
    /// horizontal gap test on it, so the projectile type matches the muzzle chosen while aiming.
    /// </summary>
    private Vector3 mTargetPos;

    private List<ICreature> mTarList;

    private eMarineType mMarineType;

    /// <summary>
    /// Signed aim angle from CalcRoatation before the per-animation offset is taken off; the muzzle
    /// effect is rotated by this full value.
    /// </summary>
    private float mAngle;

    private eBlindingNodeType mBlindingType;

    private Transform mAttackPoint;

    private Transform mRotationPoint;

    /// <summary>
    /// Vector3.zero means not yet captured; CalcRoatation stores the pivot's world position on the
    /// first shot and measures every later angle from it.
    /// </summary>
    private Vector3 mRolePoint;

    private float mIntervalTime = 0.0f;

    private float mAttackRange = 0.0f;

    private float mAttackRate = 0.0f;

    private float mAttackDistance;

    private float mKreloadTime = 0.0f;

    /// <summary>
    /// Time accumulated toward the next shot; UpdateAttackTime fires when it reaches mIntervalTime.
    /// </summary>
    private float mTime = 0.0f;

    private bool mLeft = true;

    /// <summary>
    /// When true, the next muzzle effect play waits a short delay; it starts true and is set again
    /// by each reload.
    /// </summary>
    private bool mNeedEffectDelay = true;

    /// <summary>
    /// False while a delayed effect play is pending, so further play requests are dropped until
    /// PlayEffect finishes.
    /// </summary>
    private bool mCanShowEffect = true;

    /// <summary>
    /// False during a reload; UpdateAttackTime then only watches the animator for the end of the
    /// reload.
    /// </summary>
    private bool mIsFire;

    /// <summary>
    /// True once a live target is within mAttackDistance; while false the shot timer is held at a
    /// full interval.
    /// </summary>
    private bool mIsReady = false;

    private GameObject mBulletEffect = null;

    private GameObject mTarEffect = null;

    private bool mIsCheck = false;

    private GameObject mModel = null;

    private GameObject mModel1 = null;

    private GameObject mModel2 = null;

    private GameObject mGunsEffect = null;

    private Animator mModelAnimator_2 = null;

    private GameObject mBullet1 = null;

    private GameObject mBullet2 = null;

    private GameObject mCurrentBullet = null;

    private string mBoomEffect = null;

    private string mBallisticEffect = null;

    private int mClip;

    private ParticleSystem[] mParticles;

    public bool mStengthenFlag = false;

    //特殊改变效果
    private MarineSkill_Strengthen[] mMarineGuns;

    private MarineSkill_Effect mMarineGunEffect;

    /// <summary>
    /// Originals saved by the first StrengthenBegin and written back by StrengthenEnd.
    /// </summary>
    private float mTempAttack = 0.0f;

    private float mTempVirusesRate = 0.0f;

    /// <summary>
    /// Last direction set through RotateModel only; CalcRoatation changes facing without updating
    /// it.
    /// </summary>
    private bool mIsLeftDir = false;

    /// <summary>
    /// mCanLookAt requests one LookAtMonster invoke; mNeedLookAt stays true until that invoke runs,
    /// so only one is pending per period without a target.
    /// </summary>
    private bool mCanLookAt = false;

    private bool mNeedLookAt = false;

    private float mRecoverRate = 0.0f;

    private bool mIsRestoreHP = false;

    private eShootType mShootType;

    /// <summary>
    /// Y threshold on local position: Land shooters skip creatures above it and Sky shooters skip
    /// those below it, so a creature exactly at it passes both.
    /// </summary>
    private float mAttackHeight;

    private string mTempEffect;

    /// <summary>
    /// Remaining strengthen time, counted down in UpdateSkill.
    /// </summary>
    private float mTempCoolDown = 0;

    protected override void PrepareSkillData()
    {
        // Resets the sentinel so the rotation pivot is captured again on the first shot.
        mRolePoint = Vector3.zero;
        mTarList = new List<ICreature>();

        mClip = mGunData.mBulletNum;
        mKreloadTime = mGunData.mReloadTime;
        mAttackRange = mGunData.mAttackRange;
        mIntervalTime = mGunData.mIntervalTime;
        // Chance in [0,1] that a hit is multiplied by mSkillHurtRate in OnCauseHurt and
        // OnEffectDamage.
        mAttackRate = mSkillConfigData.mParameter_5;
        mAttackDistance = mGunData.mAttackDistance;
        mShootType = mGunData.mShootType;
        mMarineType = (eMarineType)mSkillConfigData.mSkillClass;

        mEffectMusic = mSkillAppearanceData.mSkillMusic_4;
        transform.gameObject.name = "Role_" + mMarineData.mID;

        mAttackHeight = -9;
        // Starting the timer at a full interval lets the first shot fire on the first frame the
        // unit is ready.
        mTime = mIntervalTime;

        mBoomEffect = mGunData.mExtraEffect;
        mBallisticEffect = mGunData.mBallisticEffect;
    }

    protected override void PrepareSkillObject()
    {
        // CreateSign reads mAttackDistance, CreateModel must run before InitModelData (which reads
        // mGunsEffect), and HideOtherModel needs the gun components InitModelData collects.
        CreateSign();
        CreateModel();
        InitModelData();
        HideOtherModel();

        // Stops the muzzle particles cached by CreateModel so none play before the first shot.
        OnPlayEffect(false);

        mIsFire = true;
        mIsReady = false;
    }

    private void InitModelData()
    {
        mMarineGuns = transform.GetComponentsInChildren<MarineSkill_Strengthen>();
        mMarineGunEffect = transform.GetComponentInChildren<MarineSkill_Effect>();
        for (int i = 0; i < mMarineGuns.Length; i++)
        {
            mMarineGuns[i].InitGunModel(this);
        }
        // Rocket units do not use the gun effect component; ChangeModel skips it for them as well.
        if (mMarineType != eMarineType.Rocket)
        {
            mMarineGunEffect.mEffect_1 = mGunsEffect;
        }
    }

    private void HideOtherModel()
    {
        // Only the second model is hidden here; the first stays as the prefab has it.
        mModel2.gameObject.SetActive(false);
        ChangeModel(false);
    }

    protected override void OnDamage()
    {

    }

    protected override void OnSkillEnd()
    {

    }

    void OnDestroy()
    {
        mBulletObject = null;
        mTarget = null;
        mTarList = null;
        // StrengthenBegin and RecoverHPBegin change mGunData, mSkillConfigData and the healing
        // state, so an active boost is ended on destroy to put the saved values back.
        if (mStengthenFlag)
        {
            StrengthenEnd();
        }
        if(mIsRestoreHP)
        {
            RecoverHPEnd();
        }
    }

    protected override void UpdateSkill()
    {
        if (null == mTransform)
        {
            return;
        }

        // Counts down the strengthen duration and ends the boost on the frame it runs out.
        if (mStengthenFlag)
        {
            mTempCoolDown -= Time.deltaTime;
            if (mTempCoolDown <= 0)
            {
                StrengthenEnd();
            }
        }

        // Target selection runs before the timer, so a shot fired this frame uses the target
        // picked this frame.
        UpdateTarget();

        UpdateAttackTime();

        // With no live target, one LookAtMonster call is scheduled 0.5 s later; mNeedLookAt blocks
        // more scheduling until that call clears it.
        if (null == mTarget || mTarget.Dead)
        {
            if (!mNeedLookAt)
            {
                mNeedLookAt = true;
                mCanLookAt = true;
            }
        }

        if (mCanLookAt)
        {
            mCanLookAt = false;
            Invoke("LookAtMonster", 0.5f);
        }
    }


    private void CreateModel()
    {
        // 创建GameObject
        mBulletObject = GameObjectHelper.InstantiatePrefab(mMarineData.mModel);
        mGunsEffect = GameObjectHelper.InstantiatePrefab(mGunData.mGunsEffect);

        // Model parts are found by child name, so the prefab hierarchy must contain these names.
        mModel = GameObjectHelper.GetComponentInChildren<Transform>(mBulletObject, "model").gameObject;
        mRotationPoint = GameObjectHelper.GetComponentInChildren<Transform>(mModel, "qiangti");
        mModel1 = GameObjectHelper.GetComponentInChildren<Transform>(mModel, "model1").gameObject;
        mModel2 = GameObjectHelper.GetComponentInChildren<Transform>(mModel, "model2").gameObject;
        mBullet1 = GameObjectHelper.GetComponentInChildren<Transform>(mModel1, "qiangkou").gameObject;
        mBullet2 = GameObjectHelper.GetComponentInChildren<Transform>(mModel2, "qiangkou").gameObject;
        mBulletEffect = GameObjectHelper.GetComponentInChildren<Transform>(mBulletObject, "effect").gameObject;
        
        if (null != mBulletObject)
        {
            GameObjectHelper.AddChild(transform, mBulletObject.transform);
        }

        if (null != mGunsEffect)
        {
            // The gun effect is parented under the effect node, so it moves and rotates with the
            // muzzle effect.
            GameObjectHelper.AddChild(mBulletEffect.transform, mGunsEffect.transform);
        }

        // Cached once; OnPlayEffect and PlayEffect start and stop exactly these particle systems.
        mParticles = mBulletEffect.GetComponentsInChildren<ParticleSystem>();

        // The base animator drives the first model; the second model's animator only has its speed
        // changed during a strengthen.
        mAnimator = mModel1.GetComponentInChildren<Animator>();
        mModelAnimator_2 = mModel2.GetComponentInChildren<Animator>();

    }

    private void CreateSign()
    {
        // Dividing by the node's x scale lets the marker offsets be given in the parent's units:
        // with scale 0.5 and an attack distance of 4, the local x becomes ±8, which is ±4 after
        // that scale.
        float scale = 1 / (BattleSceneNodeManager.Instance.mAttackDistanceNode.localScale.x);
        GameObject leftSign = new GameObject("leftSign" + mMarineData.mName);
        GameObject rightSign = new GameObject("rightSign" + mMarineData.mName);
        GameObjectHelper.AddChild(BattleSceneNodeManager.Instance.mAttackDistanceNode, leftSign.transform);
        GameObjectHelper.AddChild(BattleSceneNodeManager.Instance.mAttackDistanceNode, rightSign.transform);
        UITexture uic1 = leftSign.AddComponent<UITexture>();
        UITexture uic2 = rightSign.AddComponent<UITexture>();
        uic1.mainTexture = Resources.Load(mGunData.mSignModelPath) as Texture2D;
        uic2.mainTexture = Resources.Load(mGunData.mSignModelPath) as Texture2D;
        leftSign.transform.localPosition = new Vector3(-mAttackDistance * scale, 0, 0);
        rightSign.transform.localPosition = new Vector3(mAttackDistance * scale, 0, 0);
        // The right marker is mirrored so both markers face the unit.
        rightSign.transform.localScale = new Vector3(-1, 1, 1);
    }

    private void CreateTargetEffect()       
    {
    }

    private void UpdateTarget()
    {
        // A creature chosen through OnCheckTarget overrides the automatic choice whenever it is
        // attackable, within horizontal range and the right kind for the shoot type.
        if(null != mChooseTarget && mChooseTarget.CanBeAttack())
        {
            Vector3 point = mChooseTarget.transform.localPosition;
            // Only horizontal distance counts for range here and in every other range test in this
            // class.
            float dis = point.x - Player.GetPlayer.mTransform.localPosition.x;
            if (dis < 0)
            {
                dis = -dis;
            }
            if (dis <= mAttackDistance)
            {
                bool result = true;
                switch (mShootType)
                {
                    case eShootType.Land:
                        if (mChooseTarget.mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Fly)
                        {
                            result = false;
                        }
                        if (mChooseTarget.transform.localPosition.y > mAttackHeight)
                        {
                            result = false;
                        }
                        break;
                    case eShootType.Sky:
                        if (mChooseTarget.mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Land)
                        {
                            result = false;
                        }
                        if (mChooseTarget.transform.localPosition.y < mAttackHeight)
                        {
                            result = false;
                        }
                        break;
                    default:
                        break;
                }
                if (result)
                {
                    mTarget = mChooseTarget;
                }
            }
        }

        // A missing or dead target, or one now out of range, is replaced by the nearest valid
        // monster, which may be null.
        if (null == mTarget || mTarget.Dead)
        {
            mTarget = CalcNearestMonster();
        }
        else
        {
            float distance = Player.GetPlayer.mTransform.localPosition.x - mTarget.transform.localPosition.x;
            if (distance < 0)
            {
                distance = -distance;
            }

            if (distance > mAttackDistance)
            {
                mTarget = CalcNearestMonster();
            }
            else if (!mIsReady)
            {
                mIsReady = true;
            }
        }

    }

    private void UpdateAttackTime()
    {
        if (!mIsFire)
        {
            // During a reload, layer 0 is polled, and the reload ends once the EndKreload state is
            // halfway played.
            AnimatorStateInfo sinfo = mAnimator.GetCurrentAnimatorStateInfo(0);

            if (sinfo.IsName("EndKreload") && sinfo.normalizedTime >= 0.5f)
            {
                ReStartFight();
            }

            return;
        }

        // Holding the timer at a full interval makes the unit shoot as soon as it becomes ready
        // again.
        if (!mIsReady)
        {
            mTime = mIntervalTime;
            return;
        }
        mTime += Time.deltaTime;

        if (mTime >= mIntervalTime)
        {
            OnAttackEffect();

            // Subtracting rather than zeroing keeps the remainder: with a 0.2 s interval and 0.15
            // s frames, the timer reads 0.15, then 0.30 and fires, leaving 0.10. At most one shot
            // fires per frame.
            mTime -= mIntervalTime;
        }
    }

    /// <summary>
    /// When activated, calls CreateTargetEffect, which has an empty body; when deactivated,
    /// destroys mTarEffect if it is set.
    /// </summary>
    public void OnActive(bool isActive)
    {
        mIsCheck = isActive;
        if(isActive)
        {
            CreateTargetEffect();

        }
        else
        {
            if(null != mTarEffect)
            {
                GameObject.Destroy(mTarEffect.gameObject);
            }
        }
    }
    
    /// <summary>
    /// Applies an outside target choice: dead or null creatures are ignored, and any other creature
    /// is remembered even when it cannot be attacked yet.
    /// </summary>
    public override void OnCheckTarget(ICreature c)
    {
        if (null == c)
        {
            return;
        }

        if (c.Dead)
        {
            return;
        }

        // Stored before the attackability check so UpdateTarget can take it up once it becomes
        // attackable.
        mChooseTarget = c;

        if (!c.CanBeAttack())
        {
            return;
        }

        float distance = c.transform.localPosition.x - Player.GetPlayer.mTransform.localPosition.x;
        if (distance < 0)
        {
            distance = -distance;
        }

        if (distance <= mAttackDistance)
        {
            bool result = true;
            switch (mShootType)
            {
                case eShootType.Land:
                    if (c.mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Fly)
                    {
                        result = false;
                    }
                    if (c.transform.localPosition.y > mAttackHeight)
                    {
                        result = false;
                    }
                    break;
                case eShootType.Sky:
                    if (c.mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Land)
                    {
                        result = false;
                    }
                    if (c.transform.localPosition.y < mAttackHeight)
                    {
                        result = false;
                    }
                    break;
                default:
                    break;
            }

            if (result)
            {
                mTarget = c;
                // Stops the muzzle particles on an immediate retarget; the next shot restarts
                // them.
                OnPlayEffect(false);
            }
        }
    }

    protected void OnAttackEffect()
    {
        // 开始攻击
        if (mClip <= 0)
        {
            mIsFire = false;
            
            // The first shot after the reload plays its muzzle effect after a short delay.
            mNeedEffectDelay = true;

            ShowModel(true);

            OnPlayEffect(false);
            mModel.transform.DOLocalRotate(new Vector3(mModel.transform.localRotation.x, mModel.transform.localRotation.y, 0), 0.1f);
            AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_2, mKreloadTime);
            mAnimator.CrossFade("StartKreload", HeightPercent);

            // EndKreload sets the animator flags; UpdateAttackTime then sees the EndKreload state
            // and calls ReStartFight.
            Invoke("EndKreload", mKreloadTime);

           
        }
        else
        {
            // 判定目标是否存活
            if (null == mTarget || mTarget.Dead)
            {
                // No live target: the unit stands and stops being ready, so the timer holds until
                // UpdateTarget finds a target again.
                ResetStand();
                mIsReady = false;
                return;
            }

            // The round is spent before aiming, so a clip of N gives N shots and the next call
            // reloads.
            mClip--;

            CalcRoatation();

            CheckBallistic();
        }
    }

    /// <summary>
    /// Scans every creature and returns the AI monster with the smallest horizontal distance to the
    /// player within mAttackDistance, or null.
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

        ICreature theMonster = null;
        foreach (KeyValuePair<int, ICreature> it in CreatureManager.Instance.CreatureMap)
        {
            if (null == it.Value)
            {
                continue;
            }

            if (it.Value.Camp != CampManager.CAMP_MONSTER_WITH_AI)
            {
                continue;
            }

            // Creatures on or beyond the scene border positions (world x) are skipped.
            if ((it.Value.transform.position.x <= BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x) 
                || (it.Value.transform.position.x >= BattleSceneNodeManager.Instance.mRightTopBorder.position.x))
            {
                continue;
            }

            if (!it.Value.CanBeAttack())
            {
                continue;
            }

            switch (mShootType)
            {
                case eShootType.Land:
                    if (it.Value.mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Fly)
                    {
                        continue;
                    }
                    if (it.Value.transform.localPosition.y > mAttackHeight)
                    {
                        continue;
                    }
                    break;
                case eShootType.Sky:
                    if (it.Value.mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Land)
                    {
                        continue;
                    }
                    if (it.Value.transform.localPosition.y < mAttackHeight)
                    {
                        continue;
                    }
                    break;
                default:
                    break;
            }


            float currentDis = 0.0f;
            if (null == theMonster)
            {
                currentDis = 13;
            }
            else
            {
                currentDis = Player.GetPlayer.mTransform.localPosition.x - theMonster.transform.localPosition.x;
                if (currentDis < 0)
                {
                    currentDis = - currentDis;
                }
            }

            float distance = Player.GetPlayer.mTransform.localPosition.x - it.Value.transform.localPosition.x;
            if (distance < 0)
            {
                distance = -distance;
            }

            if (distance > mAttackDistance)
            {
                continue;
            }

            // Using <= means a later monster at an equal distance replaces an earlier one. For
            // example, with the player at x 0 and range 5, monsters at 3, -2 and 6 give: 6
            // skipped, 3 taken, then -2 taken because 2 <= 3.
            if (distance <= currentDis || null == theMonster)
            {
                if (it.Value.Camp != CampManager.CAMP_LOCALPLAYER)
                {
                    theMonster = it.Value;
                }
            }
        }

        if (null == theMonster)
        {
            // 没找到目标
            return null;
        }

        return theMonster;
    }

    private void CalcRoatation()
    {
        // Sets the animator out of the stand pose; ResetStand plays Stand again.
        mAnimator.SetBool("isStand", false);
        if (mRolePoint == Vector3.zero)
        {
            mRolePoint = mRotationPoint.position;
        }
        

        // Head hit roll: with mHeadHitProbability 0.3, a roll of 0.25 aims at the head node and a
        // roll of 0.5 at the chest node.
        float sed = UnityEngine.Random.Range(0f, 1f);
        if (sed <= mSkillConfigData.mHeadHitProbability)
        {
            mBlindingType = eBlindingNodeType.Head;
        }
        else
        {
            mBlindingType = eBlindingNodeType.Chest;
        }

        mAttackPoint = mTarget.GetBlindingNode(mBlindingType);
        // Creatures without the requested node are aimed at by their root transform.
        mAttackPoint = mAttackPoint == null ? mTarget.transform : mAttackPoint;

        bool isUp = mAttackPoint.position.y > mRolePoint.y ? true : false;
        // Vector2.Angle is unsigned (0 to 180), so the sign is added below from whether the aim
        // point is above the pivot.
        float angle = Vector2.Angle(new Vector2(mAttackPoint.position.x - mRolePoint.x, mAttackPoint.position.y - mRolePoint.y), new Vector2(transform.right.x, transform.right.y));

        // A target on the left flips the model with a -1 x scale; facing right uses the normal
        // scale and turns the effect 180 degrees about y.
        float distance = this.transform.localPosition.x - mTarget.transform.localPosition.x;
        if (distance > 0)
        {
            mLeft = true;
            mModel.transform.localScale = new Vector3(-1, 1, 1);
            if (null != mBulletEffect)
            {
                mBulletEffect.transform.localRotation = Quaternion.Euler(0, 0, 0);
            }
        }
        else
        {
            mLeft = false;
            mModel.transform.localScale = Vector3.one;
            if (null != mBulletEffect)
            {
                mBulletEffect.transform.localRotation = Quaternion.Euler(0, 180, 0);
            }
        }
        
        if (!isUp)
        {
            angle *= -1.0f;
        }

        // With transform.right along world +x, this remap gives mirrored targets the same value. A
        // target up and right at 30 degrees measures 30 and becomes 180 - 30 = 150, which matches
        // the 150 measured for its mirror on the left. Below the pivot, 30 becomes -(-30 + 180) =
        // -150.
        if (!mLeft)
        {
            
            if (isUp)
            {
                angle = 180.0f - angle;

            }
            else
            {
                angle += 180.0f;
                angle *= -1.0f;
            }
        }

        mAngle = angle;

        // Steep downward aims (mAngle of -80 or less) switch to the second model and fire from its
        // muzzle; Rocket units pick their model by distance instead.
        if (mMarineType != eMarineType.Rocket)
        {
            if (angle > -80)
            {
                ShowModel(true);
                mCurrentBullet = mBullet1;
            }
            else
            {
                ShowModel(false);
                mCurrentBullet = mBullet2;
            }
        }



        switch (mMarineType)
        {
            // Each band plays a pose and leaves only the remainder for the model's z rotation: 70
            // plays Attack_1 and leaves 10; 30 plays Attack_2 and leaves -10; -60 plays Attack_4
            // and leaves -10; -85 plays no pose and leaves 5.
            case eMarineType.Normal:
                if (angle > 60)
                {
                    mAnimator.Play("Attack_1");
                    angle -= 60.0f;

                }
                else if (angle > 20)
                {
                    mAnimator.Play("Attack_2");
                    angle -= 40.0f;
                }
                else if (angle > -30)
                {
                    mAnimator.Play("Attack_3");
                }
                else if (angle > -80)
                {
                    mAnimator.Play("Attack_4");
                    angle -= (-50);
                }
                else
                {
                    angle -= (-90);
                }

                // The remainder is negated when facing right because that side uses the unmirrored
                // scale.
                mModel.transform.localRotation = Quaternion.Euler(mModel.transform.localRotation.x, 0, !mLeft ? -angle : angle);
                mBulletEffect.transform.localRotation = Quaternion.Euler(0, 0, !mLeft ? -mAngle : mAngle - 180);

                mBulletEffect.transform.position = mCurrentBullet.transform.position;

                OnPlayEffect(true);
                break;
            case eMarineType.Rocket:
                if (mTarget != null)
                {
                    mTargetPos = mTarget.transform.localPosition;
                }
                float magnitude = mTargetPos.x - base.transform.localPosition.x;
                if (magnitude < 0)
                {
                    magnitude = -magnitude;
                }
                // More than 3 units away, the first model fires from its muzzle with Attack_3;
                // closer, the second model fires along mAngle with no pose change.
                if (magnitude > 3)
                {
                    ShowModel(true);
                    mBulletEffect.transform.position = mBullet1.transform.position;
                    mBulletEffect.transform.localRotation = Quaternion.Euler(0, !mLeft ? 0 : 180, 0);
                    mAnimator.Play("Attack_3");
                }
                else
                {
                    ShowModel(false);
                    mBulletEffect.transform.position = mBullet2.transform.position;
                    mBulletEffect.transform.localRotation = Quaternion.Euler(0, 180, !mLeft ? -mAngle : mAngle - 180);
                }


                OnPlayEffect(true);
                break;
            // Straight units only get the model choice and facing set above.
            case eMarineType.Straight:

                break;
        }
    }

    private void CheckBallistic()
    {
        switch (mMarineType)
        {
            case eMarineType.Normal:
                OnCauseHurt();
                break;
            case eMarineType.Rocket:
                // The projectile is parented to this unit's parent rather than the unit, so it
                // moves independently of the unit.
                GameObject ballisticObj = GameObjectHelper.InstantiatePrefab(mBallisticEffect);
                GameObjectHelper.AddChild(base.transform.parent, ballisticObj.transform);

                float magnitude = mTargetPos.x - base.transform.localPosition.x;
                if (magnitude < 0)
                {
                    magnitude = -magnitude;
                }
                // Same 3-unit test as in CalcRoatation: far targets get the rocket path found on
                // the prefab, near ones get a straight path component added here.
                if (magnitude > 3)
                {
                    ballisticObj.transform.position = mBullet1.transform.position;
                    RocketBallisticPath rbp = ballisticObj.GetComponentInChildren<RocketBallisticPath>();
                    if(null != rbp)
                    {
                        rbp.InitData(this , mTarget , mLeft );
                    }
                }
                else
                {
                    ballisticObj.transform.position = mBullet2.transform.position;
                    StraightBallisticPath sbp = ballisticObj.AddComponent<StraightBallisticPath>();
                    sbp.InitData(this, mTarget, mLeft);
                }
                break;
            case eMarineType.Straight:
            default:
                OnCauseHurt();
                break;
        }
    }

    /// <summary>
    /// Deals an instant hit to the target and to every monster that GetMonstersByRange returns
    /// within mAttackRange of it; with no list, only the target is hit.
    /// </summary>
    public void OnCauseHurt()
    {
        if (null == mTarget)
        {
            return;
        }

        mTarList = PlayerSkillManager.GetMonstersByRange(mTarget.transform.localPosition, mAttackRange, true);

        // Damage is computed once against the main target and reused for every creature in the
        // area.
        float damage = CalcMarineDamage(Player.GetPlayer, mTarget, mGunData.mAttack);

        if (null == mTarList)
        {
            float sp = UnityEngine.Random.Range(0f, 1f);
            // Bonus roll: with mAttackRate 0.2, a roll of 0.1 turns 100 damage into 100 x
            // mSkillHurtRate, and a roll of 0.5 leaves it at 100.
            if (sp < mAttackRate)
            {
                damage *= mSkillConfigData.mSkillHurtRate;
            }

            AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);
            AudioManager.PlaySound(mTarget.mMonsterAppearanceMetaData.mSkillHitSound);
            CheckHPRestore(damage);
            Battle.OnAttackFixedDamage(Player.GetPlayer, mTarget, damage, mBlindingType, false, mSkillConfigData.mHurtDelayTime);
            // Knockback is along the facing: +HitBackSpeed when facing right, negative when facing
            // left.
            mTarget.HitedEffect(mSkillConfigData, new Vector3(!mLeft ? GameConfig.HitBackSpeed : -GameConfig.HitBackSpeed, 0, 0), mBlindingType);
            mTarget.HitedBuffEffect(mSkillConfigData);
            return;
        }

        for (int i = 0; i < mTarList.Count; i++)
        {
            float hurt = damage;
            float sp = UnityEngine.Random.Range(0f, 1f);
            if (sp < mAttackRate)
            {
                hurt *= mSkillConfigData.mSkillHurtRate;
            }
            // The main target keeps the rolled head or chest node; the other area hits use the
            // chest with the flag set to true.
            if (mTarList[i] == mTarget)
            {
                CheckHPRestore(hurt);

                Battle.OnAttackFixedDamage(Player.GetPlayer, mTarList[i], hurt, mBlindingType, false, mSkillConfigData.mHurtDelayTime);
                mTarList[i].HitedEffect(mSkillConfigData, new Vector3(!mLeft ? GameConfig.HitBackSpeed : -GameConfig.HitBackSpeed, 0, 0), mBlindingType);
                mTarList[i].HitedBuffEffect(mSkillConfigData);
            }
            else
            {
                // Each area hit also heals through CheckHPRestore, so healing grows with the
                // number of creatures hit.
                CheckHPRestore(hurt);
                Battle.OnAttackFixedDamage(Player.GetPlayer, mTarList[i], hurt, eBlindingNodeType.Chest, true, mSkillConfigData.mHurtDelayTime);
                mTarList[i].HitedEffect(mSkillConfigData, new Vector3(!mLeft ? GameConfig.HitBackSpeed : -GameConfig.HitBackSpeed, 0, 0), eBlindingNodeType.Chest, true);
                mTarList[i].HitedBuffEffect(mSkillConfigData);
            }
            AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);
            AudioManager.PlaySound(mTarList[i].mMonsterAppearanceMetaData.mSkillHitSound);
        }
    }

    /// <summary>
    /// Spawns the explosion effect at the local point vec under this unit's parent, then damages
    /// every monster GetMonstersByRange returns within mAttackRange of that point.
    /// </summary>
    public void OnEffectDamage(Vector3 vec)
    {
        GameObject effect = GameObjectHelper.InstantiatePrefab(mBoomEffect);
        GameObjectHelper.AddChild(base.transform.parent, effect.transform);

        AudioManager.PlaySound(mEffectMusic);

        effect.transform.localPosition = vec;

        mTarList = PlayerSkillManager.GetMonstersByRange(vec, mAttackRange, true);
        if (null == mTarList)
        {
            // With no monsters in range, only the effect and its sound play.
            return;
        }
        for (int i = 0; i < mTarList.Count; i++)
        {
            if (null == mTarList[i])
            {
                continue;
            }

            // Unlike OnCauseHurt, damage is computed for each creature and the bonus is rolled
            // separately for each.
            float damage = CalcMarineDamage(Player.GetPlayer, mTarList[i], mGunData.mAttack);

            float sp = UnityEngine.Random.Range(0f, 1f);
            if (sp < mAttackRate)
            {
                damage *= mSkillConfigData.mSkillHurtRate;
            }

            if (mTarList[i] == mTarget)
            {
                CheckHPRestore(damage);

                Battle.OnAttackFixedDamage(Player.GetPlayer, mTarList[i], damage, mBlindingType, false, mSkillConfigData.mHurtDelayTime);
                mTarList[i].HitedEffect(mSkillConfigData, new Vector3(!mLeft ? GameConfig.HitBackSpeed : -GameConfig.HitBackSpeed, 0, 0), mBlindingType);
                mTarList[i].HitedBuffEffect(mSkillConfigData);
            }
            else
            {
                CheckHPRestore(damage);

                Battle.OnAttackFixedDamage(Player.GetPlayer, mTarList[i], damage, eBlindingNodeType.Chest, true, mSkillConfigData.mHurtDelayTime);
                mTarList[i].HitedEffect(mSkillConfigData, new Vector3(!mLeft ? GameConfig.HitBackSpeed : -GameConfig.HitBackSpeed, 0, 0), eBlindingNodeType.Chest, true);
                mTarList[i].HitedBuffEffect(mSkillConfigData);
            }

            AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);
            AudioManager.PlaySound(mTarList[i].mMonsterAppearanceMetaData.mSkillHitSound);
        }
    }

    private Vector3 PrepareBornPosition()
    {
        // Takes the scene offset position for the born x with y 0 and returns it with z set to 0.
        Vector2 vec = BattleScene.Instance.GetOffSetPos(GetBornPositionX(), 0);

        return new Vector3(vec.x, vec.y, 0);
    }

    public override void ResetStand()
    {
        ShowModel(true);
        OnPlayEffect(false);

        // Straightens the model's z rotation, with HeightPercent as the tween duration, while
        // playing the stand pose.
        mModel.transform.DOLocalRotate(new Vector3(mModel.transform.localRotation.x, mModel.transform.localRotation.y, 0), HeightPercent);
        mAnimator.Play("Stand");
    }

    private void OnPlayEffect(bool b)
    {
        // A stop request always stops the particles, even while a delayed play is pending.
        if (!b)
        {
            for (int i = 0; i < mParticles.Length; i++)
            {
                mParticles[i].Stop();
            }
        }

        if(!mCanShowEffect)
        {
            return;
        }

        float time = 0;
        // A delayed first play blocks other play requests until PlayEffect sets mCanShowEffect
        // back to true; later plays pass a wait of 0.
        if (b&& mNeedEffectDelay)
        {
            mNeedEffectDelay = false;
            mCanShowEffect = false;
            time = 0.01f;
        }

        if(b)
        {
            StartCoroutine(PlayEffect(time));
        }
    }

    private IEnumerator PlayEffect(float time)
    {
        yield return new WaitForSeconds(time);
        // With no muzzle chosen yet, the coroutine ends without playing the particles.
        if (null == mCurrentBullet)
        {
            yield break;
        }
        // The effect is moved to the muzzle just before playing, because the model may have
        // switched since aiming.
        mBulletEffect.transform.position = mCurrentBullet.transform.position;
        for (int i = 0; i < mParticles.Length; i++)
        {
            mParticles[i].Play();
        }
        mCanShowEffect = true;
    }

    private void EndKreload()
    {
        // UpdateAttackTime waits for the animator to reach the EndKreload state before restarting
        // fire.
        mAnimator.SetBool("StartKreload", false);
        mAnimator.SetBool("EndKreload", true);
    }

    public void ReStartFight()
    {
        mIsFire = true;
        // Refills to the base clip size; StrengthenBegin overwrites this afterwards with its own
        // count.
        mClip = mGunData.mBulletNum;
        mAnimator.SetBool("EndKreload", false);
    }

    private void ShowModel(bool flag)
    {
        // Runs only on a real change and then reapplies the current strengthen look, so a newly
        // shown model matches the boost state.
        if (mModel1.activeSelf != flag)
        {
            ChangeModel(mStengthenFlag);
            mModel1.gameObject.SetActive(flag);
            mModel2.gameObject.SetActive(!flag);
        }
    }

    /// <summary>
    /// Turns the model toward the first monster in map order that passes the same filters as
    /// CalcNearestMonster, without any range check; if none passes, the facing stays unchanged.
    /// </summary>
    public void LookAtMonster()
    {
        // Clearing this lets UpdateSkill schedule another look-around the next time the target is
        // lost.
        mNeedLookAt = false;

        OnPlayEffect(false);
        foreach (KeyValuePair<int, ICreature> it in CreatureManager.Instance.CreatureMap)
        {
            if (null == it.Value)
            {
                continue;
            }
            if (it.Value.Camp != CampManager.CAMP_MONSTER_WITH_AI)
            {
                continue;
            }

            if ((it.Value.transform.position.x <= BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x)
                || (it.Value.transform.position.x >= BattleSceneNodeManager.Instance.mRightTopBorder.position.x))
            {
                continue;
            }

            if (!it.Value.CanBeAttack())
            {
                continue;
            }

            switch (mShootType)
            {
                case eShootType.Land:
                    if (it.Value.mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Fly)
                    {
                        continue;
                    }
                    if (it.Value.transform.localPosition.y > mAttackHeight)
                    {
                        continue;
                    }
                    break;
                case eShootType.Sky:
                    if (it.Value.mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Land)
                    {
                        continue;
                    }
                    if (it.Value.transform.localPosition.y < mAttackHeight)
                    {
                        continue;
                    }
                    break;
                default:
                    break;
            }

            float distance = this.transform.localPosition.x - it.Value.transform.localPosition.x;
            if (distance > 0)
            {
                RotateModel(true);
            }
            else
            {
                RotateModel(false);
            }

            break;
        }
    }

    public void RotateModel(bool isLeft)
    {
        // The early return compares against mIsLeftDir, which only this method sets.
        if (mIsLeftDir == isLeft)
        {
            return;
        }

        mIsLeftDir = isLeft;
        if (isLeft)
        {
            mLeft = true;
            mModel.transform.localScale = new Vector3(-1, 1, 1);
            if (null != mBulletEffect)
            {
                mBulletEffect.transform.localRotation = Quaternion.Euler(0, 0, 0);
            }
        }
        else
        {
            mLeft = false;
            mModel.transform.localScale = Vector3.one;
            if (null != mBulletEffect)
            {
                mBulletEffect.transform.localRotation = Quaternion.Euler(0, 180, 0);
            }
        }
    }

    public override void StrengthenBegin(SkillConfigData data)
    {
        mTempCoolDown = data.mSkillDuration;
        // Originals are saved only on the first begin, so repeated boosts scale from the base
        // values. With attack 100, a 1.5 rate gives 150, and a second begin at 2.0 gives 200, not
        // 300.
        bool wasStrengthened = mStengthenFlag;
        mStengthenFlag = true;

        // A boost ends any reload and refills the clip at once; the count is then replaced by
        // mParameter_4 below.
        ReStartFight();
        ChangeModel(true);

        ResetStand();

        // With the timer at zero, the first boosted shot waits one full new interval.
        mTime = 0;

        // The animation speed is the ratio of the current interval to the boosted one, read before
        // mIntervalTime is replaced below: 0.5 / 0.25 plays twice as fast.
        CurrentSpeed = mIntervalTime / data.mParameter_2;
        mModelAnimator_2.speed = mIntervalTime / data.mParameter_2;


        if (!wasStrengthened)
        {
            mTempAttack = mGunData.mAttack;
            mTempVirusesRate = mSkillConfigData.mVirusesRate;
            mTempEffect = mSkillConfigData.mHurtEffect;
        }
        mGunData.mAttack = (int)(mTempAttack * data.mSkillHurtRate);

        mSkillConfigData.mVirusesRate = data.mVirusesRate;

        mAttackRange = mGunData.mAttackRange + data.mParameter_1;
        mIntervalTime = data.mParameter_2;
        mKreloadTime = data.mParameter_3;
        mClip = (int)data.mParameter_4;
        mAttackRate = data.mParameter_5;
        mSkillConfigData.mHurtEffect = data.mHurtEffect;
        if (mMarineType == eMarineType.Rocket)
        {
            mBoomEffect = mSkillAppearanceData.mSkillAnimation_4;
            mBallisticEffect = mSkillAppearanceData.mSkillAnimation_3;
        }

        // Drops a pending EndKreload so it cannot interrupt the refilled clip.
        CancelInvoke("EndKreload");

    }

    public void StrengthenEnd()
    {
        ChangeModel(false);

        // If the unit is mid-reload, the stand pose is skipped; the clip is still refilled to its
        // base size below.
        if (mIsFire)
        {
            ResetStand();
        }

        mTime = 0;

        CurrentSpeed = 1;

        mModelAnimator_2.speed = 1;

        // Writes the saved values back into the config objects that StrengthenBegin changed.
        mGunData.mAttack = (int)mTempAttack;

        mSkillConfigData.mVirusesRate = mTempVirusesRate;

        mAttackRange = mGunData.mAttackRange;
        mIntervalTime = mGunData.mIntervalTime;
        mKreloadTime = mGunData.mReloadTime;
        mClip = mGunData.mBulletNum;
        mAttackRate = mSkillConfigData.mParameter_5;
        mSkillConfigData.mHurtEffect = mTempEffect;

        if (mMarineType == eMarineType.Rocket)
        {
            mBoomEffect = mGunData.mExtraEffect;
            mBallisticEffect = mGunData.mBallisticEffect;
        }

        mStengthenFlag = false;
    }

    public override void RecoverHPBegin(SkillConfigData data)
    {
        mRecoverRate = data.mParameter_1;
        mIsRestoreHP = true;

        // Each begin schedules its own end, so with overlapping boosts the earliest end switches
        // healing off.
        Invoke("RecoverHPEnd", data.mSkillDuration);
    }

    public void RecoverHPEnd()
    {
        mIsRestoreHP = false;
        mRecoverRate = 0;
    }

    private void CheckHPRestore(float damage)
    {
        if (!mIsRestoreHP)
        {
            return;
        }

        // Heals the player by a fixed share of the damage: a rate of 0.1 on 200 damage restores
        // 20.
        Player.GetPlayer.AddHP(damage * mRecoverRate);
    }

    private void ChangeModel(bool isStrengthen)
    {
        // Each strengthen component swaps its own look; Rocket units have no gun effect to change.
        for (int i = 0; i < mMarineGuns.Length; i++)
        {
            mMarineGuns[i].OnChangeModel(isStrengthen);
        }

        if (mMarineType != eMarineType.Rocket)
        {
            mMarineGunEffect.OnChangeEffect(isStrengthen);
        }
    }

}
