/*
 * Base Unity component (through IAnimation) for battle creatures: it keeps their stats and buffs,
 * locks attack nodes, walks and climbs toward a target, reacts to hits, plays death effects and
 * drives Animator states. Unity calls Awake first (caches the transform and animator, then
 * PrepareCreatureData), then Start (PrepareCreature, then a repeating UpdateInterval every
 * HeartbeatInterval seconds after 0.1s), then Update each frame. A hit enters through HitedEffect,
 * waits in a coroutine, then picks HitDown, Hited, HitedBack or HitedFly; each sets CreatureState
 * and plays an animation whose callback leads back to ResetState or ResetAI. Buffs are kept as IDs
 * in two lists, each paired with a timer in mCoolDown; AddBuffEffect changes stats and
 * ClearBuffEffect restores them. Subclasses supply AI, damage, death and skill rules through the
 * abstract members.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public abstract class ICreature : IAnimation
{
	/// <summary>
	/// Local Y reached so far while climbing. Move raises the creature only while mMaxY is more
	/// than 0.005 above it, so with both at -100 no climbing happens until one of them is changed.
	/// </summary>
	protected float mCurrentY = -100f;
    protected float mMaxY = -100f;
	/// <summary>
	/// Only touched through LockedAttackNode and ClearAttackNode, which keep AttackNodeManager's
	/// lock table in step with this reference.
	/// </summary>
	private AttackNode mLockedAttackNode;
	// defalut direction is Right
	[HideInInspector]
	public eMoveDirection mMoveDirection = eMoveDirection.Right;

	/// <summary>
	/// Backing field for CreatureState. Hit, fall, drag and stand-up code checks it to decide
	/// whether a callback may still act.
	/// </summary>
	private eCreatureState mCreatureState;

	/// <summary>
	/// Public timing constants for other classes; nothing in this class reads them.
	/// </summary>
	public const float FALL2LAY = 1f;
	public const float LAY2STANDUP = 0.5f;
	public const float STUMP2HIDE = 1f;
	public const float HIDE2STAND = 1f;
	public const float STANDUP2STAND = 1f;
	public const float HITDOWN2STANDUP = 0.5f;
	public const float HITTED2STAND = 1f;

	/// <summary>
	/// Public death timing constants; not read within this class.
	/// </summary>
	public const float DEADTODISPLAYER = 1.5f;
	public const float CRUSHTODISPLAYER = 2.5f;

	public enum eCreatureType 
	{ 
		Player, 
		Monster, 
		Skill, 
	}
    /// <summary>
    /// GetHitDirect only yields Left, Center or Right; the two DeadFall values are never produced
    /// here.
    /// </summary>
    public enum eHitDirect 
	{ 
		Left, 
		Center, 
		Right, 
		DeadFallLie,
		DeadFallLay,
	}
	/// <summary>
	/// Sets the sign of localScale.x in CalcMoveDirect and whether effects are turned 180 degrees
	/// on Y.
	/// </summary>
	public enum eMoveDirection
	{
		Right,
		Left,
	}
    public enum eModeOfDead
    {
        Normal,
        ForceDead,
        ForceCrush,
    }
	/// <summary>
	/// The values Camp holds: CampManager.CAMP_LOCALPLAYER (1) and CAMP_MONSTER_WITH_AI (2);
	/// Monster.CreateMonster sets 2.
	/// </summary>
	public enum eCamp
	{
		Player = 1,
		Monster = 2,
	}
	/// <summary>
	/// The same camp values seen as sides: the player's heroes (1) and the beasts they fight (2).
	/// </summary>
	public enum eCampType
	{
		HERO = 1,
		BEAST = 2,
	}
	/// <summary>
	/// Public probability constants; not read within this class.
	/// </summary>
	public const float CrushProbability = .5f;
	public const float StumpProbability = .0f;
    /// <summary>
    /// Sentinel skill ID: when the creature's metadata carries this skill, its mSkillValue reduces
    /// fall damage in GetFallDownDamage.
    /// </summary>
    public const int FallDownSkill = 999999;
	/// <summary>
	/// Timers keyed by CoolDownType and buff ID, ticked every frame in Update. AddGlobalBuff and
	/// AddBattleBuff do nothing while it is null.
	/// </summary>
	protected BattleSceneCoolDown mCoolDown = new BattleSceneCoolDown();
	/// <summary>
	/// When true, Move returns at once. SetCreatureState sets it.
	/// </summary>
	public bool mIsSetStop = false;
	[HideInInspector]
	public Transform mTransform;

	/// <summary>
	/// 0.2, used as the default heartbeat period, the Animator cross-fade time and the slide-attack
	/// cooldown length.
	/// </summary>
	public const float HeightPercent = .2f;
	/// <summary>
	/// Move measures the horizontal gap between the creature and this position's x. It stays at
	/// zero unless a subclass assigns it.
	/// </summary>
	protected Vector3 mTragetPosition = Vector3.zero;

	public GameObject mGunEffect;
	[HideInInspector]
	private int mPressFingerID = -1;
	/// <summary>
	/// False only between StartSliderCD and the end of the 0.2s count in UpdateSliderCD.
	/// </summary>
	public bool mCanGetSlideAttack = true;
	private float mSliderAttackCD = 0f;
    [HideInInspector]
    public bool mNeedStump = false;
    [HideInInspector]
    public Transform mHeadTopNode;
    [HideInInspector]
    public Transform mHeadNode;
    [HideInInspector]
	public Transform mChestNode;
	[HideInInspector]
	public Transform mStumpNode;
	#region Abstract Function

	public abstract void ResetAI();
	public abstract bool CanDrag();
	public abstract bool OnDamage(SkillDamage damage);

	public abstract bool CanBeAttack();

	public abstract void PropsDisappear();

	public abstract bool IsOnLand();
	protected abstract void OnCreatureDead();

	protected abstract void UpdateCreature();

	protected abstract void UpdateInterval();

	protected abstract void PrepareCreatureData();

	protected abstract void PrepareCreature();

	protected abstract bool CanMove();

	protected abstract bool CanUseSkill(int skill);
	protected abstract bool UseSkill(int skillID);

	protected abstract void ClearAllAIBehaviour();

	public abstract void OnDead(SkillConfigData skillData);

	#endregion

	public eCreatureType CreatureType { get; set; }

	/// <summary>
	/// The setter releases any node already held before storing the new one, so the manager never
	/// keeps a stale lock for this InstanceID. The getter drops a node whose transform Unity has
	/// destroyed and releases it too.
	/// </summary>
	protected AttackNode LockedAttackNode
	{
		set
		{
			ClearAttackNode();
			mLockedAttackNode = value;
		}
		get
		{
			if (mLockedAttackNode != null && null == mLockedAttackNode.mTransform)
			{
				ClearAttackNode();
			}
			return mLockedAttackNode;
		}
	}
	/// <summary>
	/// Does nothing when no node is held. Otherwise it tells the manager to release this creature's
	/// lock before dropping the reference; dropping it first would leave the manager's lock in
	/// place.
	/// </summary>
	public void ClearAttackNode()
	{
		Debug.Log("clear " + this.name);
		if (mLockedAttackNode == null)
		{
			return;
		}
		AttackNodeManager.Instance.OnReleaseNodeLocked(mLockedAttackNode.mInstanceID, InstanceID);
		mLockedAttackNode = null;
	}
	/// <summary>
	/// Registers the lock only when the node's mLockedMonsterID does not already contain this
	/// InstanceID, so calling it again adds no duplicate.
	/// </summary>
	public void OnLockNode()
	{
        if (mLockedAttackNode == null)
		{
			Debug.LogError("Fail to Lock Node because node is null ");
			return;
		}
		if (!mLockedAttackNode.mLockedMonsterID.Contains(this.InstanceID))
		{
			AttackNodeManager.Instance.OnLockedNode(mLockedAttackNode.mInstanceID, InstanceID);
		}
	}
	public eCreatureState CreatureState
	{
		set
		{
			mCreatureState = value;
		}
		get
		{
			return mCreatureState;
		}
	}

	public int InstanceID { get; set; }

	public int Camp { get; set; }

	public int Sex { get; set; }

	public bool CanHaul { get; set; }

	public MonsterMetaData mCreatureMetaData { get; set; }

	public MonsterAppearance mMonsterAppearanceMetaData { get; set; }

	public MonsterAIMetaData mMonsterAIMetaData { get; set; }

	public ChariotMetaData mChariotMetaData { get; set; }

	public int CurrentSkillID { get; set; }

	public Vector3 CurrentPosition { get; set; }

    public float CurrentY
    {
        get { return mCurrentY; }
    }

	/// <summary>
	/// Period in seconds of the repeating UpdateInterval call, 0.2 by default. Start reads it only
	/// once, so changing it later has no effect.
	/// </summary>
	protected virtual float HeartbeatInterval
	{
		get { return HeightPercent; }
	}

	/// <summary>
	/// The transform and Animator are cached before PrepareCreatureData, so subclass setup can use
	/// them.
	/// </summary>
	private void Awake()
	{
		mTransform = this.transform;
		InitAnimator();
		PrepareCreatureData();
	}

	/// <summary>
	/// The schedule finds UpdateInterval by its name string, so renaming that method stops the
	/// heartbeat without a compile error.
	/// </summary>
	private void Start()
	{
		PrepareCreature();
		ScheduleHelper.ScheduleRepeateOperation(this, "UpdateInterval", 0.1f, this.HeartbeatInterval);
	}

	/// <summary>
	/// Upright trigger box Width wide and Height tall, with its bottom at the pivot; for example
	/// Height 1.8 puts the center at y 0.9.
	/// </summary>
	protected void SetUpVerticalCollider()
	{
		BoxCollider c = GameObjectHelper.MakeComponentOnObject<BoxCollider>(this.gameObject);
		if (null != c)
		{
			c.center = Vector3.up * Height / 2f;
			c.size = new Vector3(Width, Height, 1);
		}
		c.isTrigger = true;
	}

	/// <summary>
	/// Lying-down trigger box with width and height swapped and centered on the pivot. It is set
	/// when a flight starts and again on landing.
	/// </summary>
	protected void SetUpHizontalCollider()
	{
		BoxCollider c = GameObjectHelper.MakeComponentOnObject<BoxCollider>(this.gameObject);
		if (null != c)
		{
			c.center = Vector3.zero;
			c.size = new Vector3(Height, Width, 1);
		}
		c.isTrigger = true;
	}
	protected void SetUpLayer(string layer) 
	{
		this.gameObject.layer = LayerMask.NameToLayer(layer);  
	}

    /// <summary>
    /// Order each frame: animation speed (pause handling), subclass logic, slide cooldown, then the
    /// buff and skill timers.
    /// </summary>
    private void Update()
    {

        UpdateAnimationSpeed();

        UpdateCreature();

        UpdateSliderCD();

        if (this.mCoolDown != null)
        {
            this.mCoolDown.Update();
        }
    }
	/// <summary>
	/// Registers with CreatureManager and names the object "Creature_" plus InstanceID, so
	/// InstanceID must be set first.
	/// </summary>
	public void CreateCreature()
	{
		CreatureManager.Instance.AddCreature(this);
		this.name = "Creature_" + this.InstanceID;
	}

	
    /// <summary>
    /// Faces the creature toward the nearest attack node, or puts it in Stand when there is none.
    /// The Y rotation is fixed at 180, and facing is set only by the sign of scale x: Left gives
    /// positive, Right gives negative. A node at x 5 with the creature at x 2 gives Right and a
    /// negative scale.
    /// </summary>
    protected void CalcMoveDirect()
    {
        AttackNode node = AttackNodeManager.Instance.GetNearestAttackNode(this);
        if (node == null)
        {
            this.CreatureState = eCreatureState.Stand;
            return;
        }
        Vector3 nodePos = node.mTransform.localPosition;
        if (nodePos.x > this.transform.localPosition.x)
        {
            this.mMoveDirection = eMoveDirection.Right;
        }
        else
        {
            this.mMoveDirection = eMoveDirection.Left;
        }
        this.transform.localRotation = Quaternion.Euler(0f, 180f, 0);
        // CheckCreatureDirect
        if (this.mMoveDirection == eMoveDirection.Left)
        {
            this.transform.localScale = new Vector3(Mathf.Abs(this.transform.localScale.x), this.transform.localScale.y, this.transform.localScale.z);
        }
        else
        {
            this.transform.localScale = new Vector3(-Mathf.Abs(this.transform.localScale.x), this.transform.localScale.y, this.transform.localScale.z);
        }
    }

	/// <summary>
	/// HP of exactly 0 counts as dead.
	/// </summary>
	public bool Dead
	{
		get { return HP <= 0f; }
	}

	/// <summary>
	/// The z component acts as the impact speed and x/y give the planar speed. Tutorial monsters
	/// always take MaxHP, which kills them outright.
	/// </summary>
	public float GetFallDownDamage(Vector3 fallDownSpeed)
	{
		// velocity 
		Vector2 speed = new Vector2(fallDownSpeed.x, fallDownSpeed.y);

		if (mCreatureMetaData.mMonsterType == MonsterMetaData.eMonsterType.TutorialMonster)
		{
			return this.MaxHP;
		}

		float extrRductionRatio = 0;

		// A creature with the FallDownSkill sentinel scales its damage by (1 - mSkillValue); 0.5
		// halves it and 1 removes it.
		if (this.mCreatureMetaData.mSkillID == FallDownSkill)
		{
			extrRductionRatio = mCreatureMetaData.mSkillValue;
		}

		// Worked example: z = 80, planar speed 250, player level 5, creature level 2, MaxHP 1000.
		// That gives 80/40 = 2, times max(1, 2.5) = 2.5, times max(0.25, 1 + 30/150) = 1.2, so 2 ×
		// 2.5 × 1.2 × 1000 = 6000. The level term uses float division, so the bonus grows in
		// proportion to the level gap.
		return Mathf.Abs(fallDownSpeed.z / 40 * Mathf.Max(1f, speed.magnitude / 100) * Mathf.Max(1 / 4f, 1 + ((Player.GetPlayer.Level - Level) * 10) / 150f) * MaxHP) * (1 - extrRductionRatio);
	}
	/// <summary>
	/// distance是怪物走路的距离。moveSpeedY是怪物的降落速度
	/// </summary>
	public virtual void Move(float distance, float moveSpeedY)
	{
        // Only creatures that are not stopped and are in the Move or Behaviour state are moved;
        // every other state leaves the position untouched.
        if (this.mIsSetStop)
        {
            return;
        }
        if (this.CreatureState != IAnimation.eCreatureState.Move
            && this.CreatureState != IAnimation.eCreatureState.Behaviour)
		{
            return;
		}

		// Climbing window: with distance 2 the guess is 2*3+5 = 11, so the creature climbs while
		// its horizontal gap to the target is under 11 or no larger than distance.
		float _guessDistance = distance * 3 + 5;
		float _distance = 0;
		float _heightDistance = 0;

		_distance = Mathf.Abs(transform.localPosition.x - mTragetPosition.x);

		// Steps sideways by mMoveSpeed * MoveSpeedRatio * deltaTime while the gap differs from
		// distance by more than 0.1. Speed 2, ratio 1.5 and dt 0.02 give 0.06 per frame; a Freeze
		// buff sets the ratio to 0 and stops the step.
		if (this.mMoveDirection == eMoveDirection.Right
		    && Mathf.Abs(distance - _distance) > 0.1f)
		{
			mTransform.localPosition =
                mTransform.localPosition + Vector3.right*(this.mCreatureMetaData.mMoveSpeed * this.MoveSpeedRatio)*Time.deltaTime;
		}
		if (this.mMoveDirection == eMoveDirection.Left
		    && Mathf.Abs(distance - _distance) > 0.1f)
		{
			mTransform.localPosition =
                mTransform.localPosition + Vector3.left * (this.mCreatureMetaData.mMoveSpeed * this.MoveSpeedRatio) * Time.deltaTime;
		}

		// Vertical climbing applies only while mMaxY is more than 0.005 above mCurrentY, and never
		// to the Fly zombie type.
		_heightDistance = this.mMaxY - this.mCurrentY;
		if (_heightDistance > 0.005f && mCreatureMetaData.mZombieType != MonsterMetaData.eZombieType.Fly)
        {
            if (_guessDistance > _distance || distance >= _distance)
			{
				mTransform.localPosition = 
                    mTransform.localPosition + Vector3.up * moveSpeedY * Time.deltaTime;

				// z is rebuilt from the new world y through BattleScene.ZValue, so depth ordering
				// follows height after each step.
				mTransform.position = new Vector3(mTransform.position.x, mTransform.position.y, BattleScene.ZValue(mTransform.position.y));

                // mCurrentY keeps the local y for the next height check, and CurrentPosition keeps
                // the world position.
                mCurrentY = mTransform.localPosition.y;
				CurrentPosition = mTransform.position;
			}
        }
	}

	/// <summary>
	/// Fixed 1.3 by 1.8 size. Effect code reads only x, to size particles.
	/// </summary>
	public Vector2 GetCreatureSize()
	{
		return new Vector2(1.3f, 1.8f);
	}

	/// <summary>
	/// Whatever bstop is, the walk parameter goes to 0 and the state to Stand; bstop only decides
	/// whether Move stays frozen afterward.
	/// </summary>
	public void SetCreatureState(bool bstop)
	{
		mIsSetStop = bstop;
        SetWalkState(0, true);
		CreatureState = eCreatureState.Stand;
	}

	/// <summary>
	/// Empties both buff lists and drops the binding node references when Unity destroys the
	/// object.
	/// </summary>
	void OnDestroy()
	{
		this.OnDestroy_Skill();
		OnDestroy_BindingNode();
	}

	#region monster animation

	/// <summary>
	/// Only the sign of x matters: -0.3 gives Left, 0 gives Center, 2 gives Right.
	/// </summary>
	public static eHitDirect GetHitDirect(float x)
	{
		if (x < 0)
		{
			return eHitDirect.Left;
		}
		else if (x == 0)
		{
			return eHitDirect.Center;
		}
		return eHitDirect.Right;
	}
	/// <summary>
	/// Starts the drag.
	/// </summary>
	/// <returns><c>true</c>, if drag was started, <c>false</c> otherwise.</returns>
	/// <param name="fingerID">Finger I.</param>
	public bool OnStartDrag(int fingerID)
	{
		// Stops AI, records the finger, returns the walk parameter to 0, drops pending animation
		// callbacks and enters Pull, so UpdateDragAnimation starts reacting. It always returns
		// true.
		ClearAllAIBehaviour();
		mPressFingerID = fingerID;
        SetWalkState(0, false);
        ClearCallBack();
		CreatureState = IAnimation.eCreatureState.Pull;
		return true;
	}

	protected virtual void OnUsingSkillEnd()
	{
	}

	/// <summary>
	/// Clears the finger and puts DragState back to 0. CreatureState is not changed here.
	/// </summary>
	public void OnCancleDrag()
	{
		mPressFingerID = -1;
		EndPullState_Animation();
	}

	/// <summary>
	/// Goes through the death path with no skill data, so OnDeadEffect-based deaths use a random
	/// normal effect and spawn no virus.
	/// </summary>
	public void OnSuicide()
	{
		this.HP = 0;
		this.OnDead(null);
	}

	/// <summary>
	/// True while a finger ID other than -1 is stored.
	/// </summary>
	public bool Draging { get { return (mPressFingerID != -1); } }

    #region HittedEffect
    /// <summary>
    /// A null skill does nothing. Otherwise the reaction runs in a coroutine so the skill's hurt
    /// delay can pass first.
    /// </summary>
    public void HitedEffect(SkillConfigData metaData, Vector3 param, eBlindingNodeType blindType = eBlindingNodeType.Chest, bool isSplash = false)
	{
        if (metaData == null)
        {
            return;
        }

        StartCoroutine(this.HitedEffectDelay(metaData, param, blindType, isSplash));
    }

    private IEnumerator HitedEffectDelay(SkillConfigData metaData, Vector3 param, eBlindingNodeType blindType = eBlindingNodeType.Chest, bool isSplash = false)
    {
        // The state may change during this wait, so every check below reads the creature as it is
        // after the delay.
        yield return new WaitForSeconds(metaData.mHurtDelayTime);

        // The camera shakes here only when the skill has a shake ID and its shake type is Delay.
        if (metaData.mCameraShakeID != 0 && metaData.mShakeCameraType == SkillConfigData.eShakeType.Delay)
        {
            BattleScene.Instance.ShakeCamera(metaData.mCameraShakeID);
        }

		eHitDirect dir = GetHitDirect(param.x);

		// A creature that is dead by now goes straight to OnDead with this skill and plays no hit
		// reaction.
		if (Dead)
		{
			this.OnDead(metaData);
			yield break;
		}

        // 起飞过程中受击不会播放受击动画
		if (this.mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Paratrooper
			&& this.CreatureState == eCreatureState.Born
            && !IsOnLand())
        {
            // A paratrooper still airborne in the Born state loses its props and drops with force
            // (0, -mSinkingSpeed*10); sinking speed 3 gives (0, -30).
            this.PropsDisappear();
            HitedFly(new Vector2(0, -this.mCreatureMetaData.mSinkingSpeed * 10));
            yield break;
        }

		// The hurt or blood effect plays before the reaction is chosen, so bosses that skip the
		// reaction still show it.
		OnHitedEffect(blindType, metaData.mHurtEffect);
        // A boss hit by a skill whose mBossType is false gets only the effect, with no state
        // change.
        if(this.mCreatureMetaData.mMonsterType == MonsterMetaData.eMonsterType.Boss && metaData.mBossType == false)
        {
            yield break;
        }
        // A random SnapeBack aimed downward (param.y below 0) becomes Down, and any effect on a
        // boss becomes Repel.
        SkillConfigData.eHitEffect effect = metaData.RandomHitEffect();
        if (effect == SkillConfigData.eHitEffect.SnapeBack && param.y < 0f)
        {
            effect = SkillConfigData.eHitEffect.Down;
        }
        if (this.mCreatureMetaData.mMonsterType == MonsterMetaData.eMonsterType.Boss)
        {
            effect = SkillConfigData.eHitEffect.Repel;
        }
        // The locked attack node is released before any reaction, so a knocked-back or flung
        // creature does not keep holding it.
        ClearAttackNode();
		switch (effect)
		{
            case SkillConfigData.eHitEffect.None:
                break;
			case SkillConfigData.eHitEffect.Down:
                this.CheckGunEffect();
				HitDown(dir);
				break;
			case SkillConfigData.eHitEffect.Hit:
				Hited(dir);
				break;
			case SkillConfigData.eHitEffect.Repel:
                this.CheckGunEffect();
				HitedBack(dir, param.x);
				break;
			case SkillConfigData.eHitEffect.SnapeBack:
                this.CheckGunEffect();
				HitedFly(new Vector2(param.x, param.y));
				break;
		}
	}

    /// <summary>
    /// Applies the skill's buff after the same hurt delay used for hit effects.
    /// </summary>
    public void HitedBuffEffect(SkillConfigData data)
    {
        this.StartCoroutine(this.HitedBuffEffectDelay(data)); 
    }

    private IEnumerator HitedBuffEffectDelay(SkillConfigData data)
    {
        yield return new WaitForSeconds(data.mHurtDelayTime);

        // Dead creatures, skills with buff ID 0 and IDs missing from the config all stop here
        // without adding a buff.
        if (Dead)
        {
            yield break;
        }
        if (data.mBuffId == 0)
        {
            yield break;
        }
        BuffConfigMetaData metaData = BuffConfigDataManager.Instance.GetMetaData(data.mBuffId);
        if (metaData == null)
        {
            LoggerHelper.Error.Invoke("Fail Find Buff : ID = " + data.mBuffId);
            yield break;
        }
        this.AddBuff(metaData.mID);
    }
    #endregion

    /// <summary>
    /// Hitteds the fly.
    /// </summary>
    /// <param name="force">Force.</param>
    public void HitedFly(Vector2 force)
	{
		// Enters HitFall, switches to the lying collider and plays Fall, then hands the force and
		// the current Y to a PlayerFlying component on the same object. OnFinishFlying runs when
		// the flight ends.
		CreatureState = IAnimation.eCreatureState.HitFall;
		OnStartFlying_Animation();
		PlayerFlying flying = GameObjectHelper.MakeComponentOnObject<PlayerFlying>(this.gameObject);
		if (null != flying)
		{
            flying.Move(force, OnFinishFlying, mCurrentY, false, false, true, true);
		}
	}

	public void HitedBack(eHitDirect dir, float force)
	{
		// A creature already flung in HitFall ignores knockback, so a push cannot override the
		// flight.
		if (CreatureState == IAnimation.eCreatureState.HitFall)
		{
			return;
		}
		CreatureState = IAnimation.eCreatureState.HitBack;
		PlayerMoveHorizontal moveTo = GameObjectHelper.MakeComponentOnObject<PlayerMoveHorizontal>(this.gameObject);
		if (null != moveTo)
		{
			moveTo.Move(force, HittedBackCallBack, false);
		}
		OnHitBack_Animation();
	}

	/// <summary>
	/// Runs when the horizontal push ends. It acts only if the creature is still in HitBack, so a
	/// later hit that changed the state is not undone.
	/// </summary>
	public void HittedBackCallBack(Vector3 v)
	{
		if (CreatureState != IAnimation.eCreatureState.HitBack)
		{
			return;
		}
		ResetAnimationState();
		ResetAfterHitBack();
	}

	public void Hited(eHitDirect dir)
	{
		// The Hitted01 animation calls ResetState when it finishes, which puts the creature back
		// in Stand.
		CreatureState = IAnimation.eCreatureState.Hitted;
		OnHitted_Animation();
	}

	public void HitDown(eHitDirect dir)
	{
		// OnStandUp is passed as the callback, so the creature stands up when the hit-down
		// animation ends.
		CreatureState = IAnimation.eCreatureState.HitDown;
		OnHitDown_Animation(dir, OnStandUp);
	}

	public void OnStandUp()
	{
		// OnStandUp_Animation sets StandUp and picks the animation; ResetAfterStandUp then returns
		// the creature to Stand.
		OnStandUp_Animation();
		CreatureState = IAnimation.eCreatureState.StandUp;
	}

	/// <summary>
	/// Landing switches to the lying collider, and OnFinishFlying_Animation picks stand-up or
	/// climb-up from the landing rotation; ResetAI runs right after.
	/// </summary>
	public void OnFinishFlying(Vector3 speed)
	{
		if (mMonsterAppearanceMetaData != null)
		{
			AudioManager.PlaySound(mMonsterAppearanceMetaData.mFallSound, 0f);
		}
        SetUpHizontalCollider();
        OnFinishFlying_Animation();
        ResetAI();
	}
    public void StandUpAfterFall()
	{
		ResetAI();
	}

	/// <summary>
	/// Works only in the Pull state. When scale x is negative the model is mirrored, so Left and
	/// Right are swapped before the lookup.
	/// </summary>
	public void UpdateDragAnimation(PlayerFingerObject.eTouchDirect direct, bool atonce)
	{
		if (CreatureState != IAnimation.eCreatureState.Pull)
		{
			return;
		}
		if (mTransform.localScale.x < 0f)
		{
			direct = (direct == PlayerFingerObject.eTouchDirect.Left ? PlayerFingerObject.eTouchDirect.Right : (direct == PlayerFingerObject.eTouchDirect.Right ? PlayerFingerObject.eTouchDirect.Left : direct));
		}
		// DragState values: Left 2, Right 3, Climb 4, Hitted 5. Any other direction keeps 0 and
		// PullLeft.
		int state = 0;
		eAnimationStateName animationName = eAnimationStateName.PullLeft;
        switch (direct)
        {
            case PlayerFingerObject.eTouchDirect.Left:
                state = 2;
                animationName = IAnimation.eAnimationStateName.PullLeft;
                break;
            case PlayerFingerObject.eTouchDirect.Right:
                state = 3;
                animationName = IAnimation.eAnimationStateName.PullRight;
                break;
            case PlayerFingerObject.eTouchDirect.Climb:
                state = 4;
                animationName = IAnimation.eAnimationStateName.PullClimb;
                break;
            case PlayerFingerObject.eTouchDirect.Hitted:
                state = 5;
                animationName = IAnimation.eAnimationStateName.PullHitted;
                break;
        }
        Pull_Animation(animationName, state, atonce);
	}

	#endregion

	/// <summary>
	/// Drops the creature's shadow, its creature entry and its props from CreatureManager. The
	/// death effect paths call it.
	/// </summary>
	protected void OnRemoveFromCreatureList()
	{
		CreatureManager.Instance.RemoveShadow(this);
		CreatureManager.Instance.RemoveCreature(this);
		CreatureManager.Instance.RemoveProps(this);
	}

	/// <summary>
	/// Reports whether the creature is dead when it lands.
	/// </summary>
	public bool OnCreatureLanding(Vector3 pos)
	{
		return this.Dead;
	}

	/// <summary>
	/// Asks the gun effect's AutoRemoveEffect, if there is one, to check whether it should go. This
	/// runs before Down, Repel and SnapeBack reactions.
	/// </summary>
	private void CheckGunEffect()
	{
		if (null == mGunEffect)
		{
			return;
		}
		AutoRemoveEffect auto = mGunEffect.GetComponent<AutoRemoveEffect>();
		if (null != auto)
		{
			auto.CheckRemove();
		}
	}

	/// <summary>
	/// After StartSliderCD, time builds up each frame until it reaches 0.2s, for example ten frames
	/// of 0.02s, and then slide attacks are allowed again.
	/// </summary>
	private void UpdateSliderCD()
	{
		if (mCanGetSlideAttack)
		{
			return;
		}
		this.mSliderAttackCD += Time.deltaTime;
		if (this.mSliderAttackCD >= HeightPercent)
		{
			this.mCanGetSlideAttack = true;
		}
	}

	public void StartSliderCD()
	{
		this.mSliderAttackCD = 0f;
		this.mCanGetSlideAttack = false;
	}
    #region Animation

	/// <summary>
	/// Caches the Animator and seeds CurrentSpeed from mAnimationSpeed. Called in Awake before
	/// subclass data setup.
	/// </summary>
	protected void InitAnimator()
	{
		this.mAnimator = this.GetComponent<Animator>();
		this.CurrentSpeed = mAnimationSpeed;
	}

    /// <summary>
    /// While the battle is paused the Animator speed is 0; in Move it follows CurrentSpeed, and in
    /// every other state it is 1. Each value is written only when it differs from the current one.
    /// </summary>
    protected void UpdateAnimationSpeed()
    {
        if (null == this.mAnimator)
        {
            return;
        }
        if (BattleScene.IsPause)
        {
            if (this.mAnimator.speed != 0f)
            {
                this.mAnimator.speed = 0f;
            }
            return;
        }
        if (this.CreatureState == IAnimation.eCreatureState.Move && this.CurrentSpeed != this.mAnimator.speed)
        {
            this.mAnimator.speed = this.CurrentSpeed;
        }
        else if (this.CreatureState != IAnimation.eCreatureState.Move)
		{
            if (this.mAnimator.speed != 1f)
            {
                this.mAnimator.speed = 1f;
            }
        }
    }

	/// <summary>
	/// Does not restart the attack animation while the creature is already in Attack.
	/// </summary>
	protected void NormalAttack_Animation(VoidDelegate callback)
	{
        if (this.CreatureState == IAnimation.eCreatureState.Attack)
        {
            return;
        }
		PlayAnimation(IAnimation.eAnimationStateName.Attack, 0f, callback, 0f);
	}

	/// <summary>
	/// Drives the Animator "Walk" integer: 0 cross-fades to Stand over 0.2s, and any other value
	/// jumps to Move at once.
	/// </summary>
	protected void SetWalkState(int state, bool runAtOnce)
	{
		this.mAnimator.SetInteger("Walk", state);
        if (state == 0)
        {
            mAnimator.CrossFade(IAnimation.eAnimationStateName.Stand.ToString(), HeightPercent);
        }
        else
        {
            mAnimator.CrossFade(IAnimation.eAnimationStateName.Move.ToString(), 0f);
        }
	}

	/// <summary>
	/// With atonce the pull clip plays immediately with a 0.2s blend; in every case DragState is
	/// set so the Animator follows the drag direction.
	/// </summary>
	protected void Pull_Animation(eAnimationStateName aniState, int state, bool atonce)
	{
		if (atonce)
		{
			PlayAnimation(aniState, 0f, null, HeightPercent);
		}
		this.mAnimator.SetInteger("DragState", state);
	}

	protected void EndPullState_Animation()
	{
		this.mAnimator.SetInteger("DragState", 0);
	}

	protected void OnStartFlying_Animation()
	{
		SetUpHizontalCollider();
		PlayAnimation(IAnimation.eAnimationStateName.Fall, 0f, null, HeightPercent);
	}

	#region server
	/// <summary>
	/// eulerAngles gives z in 0 to 360: below 90 or from 270 up gives 1 (stand up), 90 to under 270
	/// gives 2 (climb up). It also zeroes z as a side effect, so a second call returns 1.
	/// </summary>
	public int GetCreatureRotationState()
	{
		Vector3 _rotationEular = mTransform.rotation.eulerAngles;
        int state = 0;

        if (_rotationEular.z<-270)
        {
            state = 1;
        }
        else if (_rotationEular.z < -90)
        {
            state = 2;
        }
		else if (_rotationEular.z < 90)
		{
			state = 1;
		}
		else if (_rotationEular.z < 270)
		{
			state = 2;
		}
        else
        {
            state = 1;
            
        }
        mTransform.rotation = Quaternion.Euler(_rotationEular.x, _rotationEular.y, 0);
		return state;
	}

	/// <summary>
	/// Enters Fall, then waits to stand or climb up according to the rotation state found at
	/// landing.
	/// </summary>
	protected void OnFinishFlying_Animation()
	{
		CreatureState = IAnimation.eCreatureState.Fall;
		int state = GetCreatureRotationState();
		switch (state)
		{
			case 1:
				WaitForStandUp_Animation();
                break;
			case 2:
                WaitForClimbUp_Animation();
				break;
		}
	}

	/// <summary>
	/// A Right hit plays StumpBack and then climbs up; any other direction plays StumpForward and
	/// then stands up. Each lasts 1 plus a random 0 to 1, and a limb blood effect appears at the
	/// stump node.
	/// </summary>
	public void Stump_Animation(eHitDirect dir)
	{
		CreatureState = IAnimation.eCreatureState.Stump;
		mNeedStump = false;
		if (dir == eHitDirect.Right)
		{
			PlayAnimation(eAnimationStateName.StumpBack, 1f + UnityEngine.Random.value, OnStumpAndClimbUp_Animation, 0f);
		}
		else
		{
			PlayAnimation(eAnimationStateName.StumpForward, 1f + UnityEngine.Random.value, OnStumpAndStandUp_Animation, 0f);
		}
        this.OnStumpEffect(eBlindingNodeType.Stump);
	}

    public void OnStumpAndClimbUp_Animation()
    {
        HideLimbs();
        OnClimbUp_Animation();
    }
    public void OnStumpAndStandUp_Animation()
    {
        HideLimbs();
        OnStandUp_Animation();
    }
    /// <summary>
    /// Deactivates each child named in the appearance's stump list. Empty names and names that
    /// match no child are skipped.
    /// </summary>
    public void HideLimbs()
    {
        foreach (var nodeName in mMonsterAppearanceMetaData.mStumpNode)
        {
			if (nodeName.Equals(string.Empty))
            {
                continue;
			}

			Transform child = GameObjectHelper.GetComponentInChildren<Transform>(this.gameObject, nodeName);
			if (null != child)
			{
				child.gameObject.SetActive(false);
			}
        }
    }
	/// <summary>
	/// A dead creature goes to OnDead and a pending stump plays the back stump. Otherwise it lies
	/// for 0.5 to 1.5 before climbing up.
	/// </summary>
	public void WaitForClimbUp_Animation()
	{
		if (Dead)
		{
			this.OnDead(null);
			return;
		}
		if (mNeedStump)
		{
			Stump_Animation(eHitDirect.Right);
			return;
		}
		PlayAnimation(eAnimationStateName.FallLie, 0.5f + UnityEngine.Random.value, OnClimbUp_Animation, 0f);
	}
    /// <summary>
    /// Restores the upright collider and plays ClimbUp; ResetAfterStandUp runs when it ends.
    /// </summary>
    public void OnClimbUp_Animation()
    {
        CreatureState = IAnimation.eCreatureState.StandUp;
		eAnimationStateName aniState = IAnimation.eAnimationStateName.ClimbUp;
		SetUpVerticalCollider();
		PlayAnimation(aniState, 1f, ResetAfterStandUp, HeightPercent);
    }
	/// <summary>
	/// Same as WaitForClimbUp_Animation but for a face-up landing: a forward stump, or lying for
	/// 0.5 to 1.5 before standing up.
	/// </summary>
	public void WaitForStandUp_Animation()
	{
		if (Dead)
		{

			this.OnDead(null);
			return;
		}
        if (mNeedStump)
        {
            Stump_Animation(eHitDirect.Left);
            return;
        }
		PlayAnimation(IAnimation.eAnimationStateName.FallLay, 0.5f + UnityEngine.Random.value, OnStandUp_Animation, 0f);
	}

	/// <summary>
	/// Chooses StandUp when z is under 10 with a positive scale, or above -10 with a negative
	/// scale; otherwise it plays ClimbUp.
	/// </summary>
	public void OnStandUp_Animation()
	{
		CreatureState = IAnimation.eCreatureState.StandUp;
		eAnimationStateName aniState = IAnimation.eAnimationStateName.ClimbUp;
        if ((mTransform.rotation.eulerAngles.z < 10f && mTransform.localScale.x > 0f)
            ||
            (mTransform.rotation.eulerAngles.z > -10f && mTransform.localScale.x < 0f)
            )
        {
            aniState = IAnimation.eAnimationStateName.StandUp;
        }
        SetUpVerticalCollider();
		PlayAnimation(aniState, 1f, ResetAfterStandUp, HeightPercent);
	}

	#endregion

	/// <summary>
	/// Returns to Stand only if the creature is still in StandUp, so a hit during the animation is
	/// not overwritten. The AI is reset either way.
	/// </summary>
	public void ResetAfterStandUp()
	{
		if (CreatureState == IAnimation.eCreatureState.StandUp)
		{
			SetWalkState(0, true);
			ResetState();

		}
		ResetAI();
	}

	/// <summary>
	/// Resets state and AI only when the creature is still being knocked back.
	/// </summary>
	public void ResetAfterHitBack()
	{
		if (this.CreatureState == IAnimation.eCreatureState.HitBack)
		{
			Debug.Log(" ResetAnimation ");
			ResetState();
			ResetAI();
		}
	}

	public void ResetState()
	{
		this.CreatureState = IAnimation.eCreatureState.Stand;
	}

	protected void ResetAnimationState()
	{
		this.mAnimator.SetBool("Waiting", false);
	}

	/// <summary>
	/// A hit from the side opposite the move direction gives HitDownBack (for example dir Right
	/// while moving Left); otherwise HitDownForward. It lies for 0.5 to 1.5 before the callback.
	/// </summary>
	protected void OnHitDown_Animation(eHitDirect dir, VoidDelegate callBack)
	{
		
        eAnimationStateName ani = IAnimation.eAnimationStateName.HitDownForward;
		if ((dir == eHitDirect.Right && mMoveDirection == ICreature.eMoveDirection.Left)
            || (dir == eHitDirect.Left && mMoveDirection == ICreature.eMoveDirection.Right))
		{			
			ani = IAnimation.eAnimationStateName.HitDownBack;		
		}

        PlayAnimation(ani, 0.5f + UnityEngine.Random.value, callBack, HeightPercent);
	}
	#region 击退

	protected void OnHitBack_Animation()
	{
		PlayAnimation(eAnimationStateName.HitBack, 0f, null, HeightPercent);
	}

	#endregion
	#region 受击

	protected void OnHitted_Animation()
	{
		eAnimationStateName ani = IAnimation.eAnimationStateName.Hitted01;
		PlayAnimation(ani, 1f, ResetState, HeightPercent);
	}
	#endregion

	#endregion

	#region Effect

	/// <summary>
	/// A null skill, or one with no dead-effect name, gives a random normal death effect; otherwise
	/// the skill's own effect plays. Virus drops need a player, creature metadata and skill data.
	/// </summary>
	protected void OnDeadEffect(SkillConfigData skillData)
	{
        OnBloodEffectDead();
        if (skillData == null)
        {
            OnNormalEffectDead();
        }
        else
        {
            if (string.IsNullOrEmpty(skillData.mDeadEffect))
            {
                OnNormalEffectDead();
            }
            else
            {
                OnSkillEffectDead(skillData);
            }
        }
		AudioManager.PlaySound(mMonsterAppearanceMetaData.mDeadSound, 0f);

		#region 计算怪死后生成的病毒数量
       	if (Player.GetPlayer == null)
		{
			return;
		}
		if (mCreatureMetaData == null || skillData == null)
		{
			return;
		}

		// With probability mVirusRate, each virus size not set to -1 drops its amount times the
		// skill's mVirusesRate, truncated; 10 * 1.5 gives 15.
		if (UnityEngine.Random.value <= mCreatureMetaData.mVirusRate)
		{
			int virusValue = 0;
			if (mCreatureMetaData.mSmallVirus != -1)
			{
				virusValue = (int)(mCreatureMetaData.mSmallVirus * skillData.mVirusesRate);
				BattleScene.Instance.UIBattleScene.CreateViralEffect(BattleScene.Instance.mMainCamera.WorldToScreenPoint(this.transform.position), eViralType.Small, virusValue);
			}
			if (mCreatureMetaData.mBigVirus != -1)
			{
				virusValue = (int)(mCreatureMetaData.mBigVirus * skillData.mVirusesRate);
				BattleScene.Instance.UIBattleScene.CreateViralEffect(BattleScene.Instance.mMainCamera.WorldToScreenPoint(this.transform.position), eViralType.Big, virusValue);
			}
		}
		#endregion
	}

	/// <summary>
	/// Spawns the skill's death prefab under the monster node at the creature's position, mirrored
	/// when facing Right, then removes the creature from the manager lists. A missing prefab
	/// returns before that removal.
	/// </summary>
	private void OnSkillEffectDead(SkillConfigData metaData)
	{
		GameObject effect = GameObjectHelper.InstantiatePrefab(metaData.mDeadEffect);
		if (null == effect)
		{
			LoggerHelper.Log.Invoke("Fail to find DeadEffect : " + metaData.mSkillID);
			return;
		}
        GameObjectHelper.AddChild(CreatureManager.Instance.mMonsterNode.transform, effect.transform, true, true);
		effect.transform.position = this.transform.position;
        GlobalUIManager.Instance.SetParticleSize(effect, GetCreatureSize().x, true);

        if (this.mMoveDirection == eMoveDirection.Right)
		{
			effect.transform.localRotation = Quaternion.Euler(0, 180f, 0);
		}
		OnRemoveFromCreatureList();
	}

	/// <summary>
	/// Picks a random entry from DEATH_EFFECT_LIST; Range's upper bound is exclusive, so every
	/// index is valid, but the list must not be empty.
	/// </summary>
	private void OnNormalEffectDead()
	{
		int effectCount = UnityEngine.Random.Range(0, GameConfig.DEATH_EFFECT_LIST.Count);
		string effectName = GameConfig.DEATH_EFFECT_LIST[effectCount];
        GameObject effect = GameObjectHelper.InstantiatePrefab(effectName);
		if (null == effect)
		{
			LoggerHelper.Log.Invoke("Fail to find DeadEffect : " + effectName);
			return;
		}
		GameObjectHelper.AddChild(CreatureManager.Instance.mMonsterNode.transform, effect.transform, true, true);
        effect.transform.position = this.transform.position;
        GlobalUIManager.Instance.SetParticleSize(effect, GetCreatureSize().x, true);
        if (this.mMoveDirection == eMoveDirection.Right)
        {
            effect.transform.localRotation = Quaternion.Euler(0, 180f, 0);
        }
        OnRemoveFromCreatureList();

	}

	private void OnBloodEffectDead()
	{
    }

    /// <summary>
    /// A non-empty hurtEffect replaces the random blood effect. The effect is attached to the
    /// chosen binding node and mirrored when facing Right.
    /// </summary>
    public void OnHitedEffect(eBlindingNodeType blindType, string hurtEffect = null)
    {
        int effectCount = UnityEngine.Random.Range(0, GameConfig.HIT_BLOOD_EFFECT.Count);
		string effectName = GameConfig.HIT_BLOOD_EFFECT[effectCount];
        if (!string.IsNullOrEmpty(hurtEffect))
        {
            effectName = hurtEffect;
        }
		GameObject effect = GameObjectHelper.InstantiatePrefab(effectName);
		if (null == effect)
		{
			LoggerHelper.Log.Invoke("Fail to find DeadEffect : " + effectName);
			return;
		}
        Transform parent = GetBlindingNode(blindType);
		if (null == parent)
		{
			return;
		}
        GameObjectHelper.AddChild(parent, effect.transform, true, true);
		GlobalUIManager.Instance.SetParticleSize(effect, GetCreatureSize().x, true);
		if (this.mMoveDirection == eMoveDirection.Right)
		{
			effect.transform.localRotation = Quaternion.Euler(0, 180, 0);
		}
    }

    /// <summary>
    /// Spawns a random limb blood effect on the given binding node, with the same size and
    /// mirroring rules as hit effects.
    /// </summary>
    public void OnStumpEffect(eBlindingNodeType blindType)
    {
        int effectCount = UnityEngine.Random.Range(0, GameConfig.LIM_BLOOD_EFFECT.Count);
        string effectName = GameConfig.LIM_BLOOD_EFFECT[effectCount];
        GameObject effect = GameObjectHelper.InstantiatePrefab(effectName);
        if (null == effect)
        {
            LoggerHelper.Log.Invoke("Fail to find DeadEffect : " + effectName);
            return;
        }
        Transform parent = GetBlindingNode(blindType);
        if (null == parent)
        {
            return;
        }
        GameObjectHelper.AddChild(parent, effect.transform, true, true);
        GlobalUIManager.Instance.SetParticleSize(effect, GetCreatureSize().x, true);
        if (this.mMoveDirection == eMoveDirection.Right)
        {
            effect.transform.localRotation = Quaternion.Euler(0, 180, 0);
        }
	}

	/// <summary>
	/// Looks up the head-top, head, chest and stump children by name in that order. It stops at the
	/// first one missing, so later nodes stay null and GetBlindingNode may return null.
	/// </summary>
	public void PrepareBindingNodeData()
	{
        mHeadTopNode = GameObjectHelper.GetComponentInChildren<Transform>(this.gameObject, "BD_touding");
        if (null == mHeadTopNode)
        {
			LoggerHelper.Error.Invoke("Fail to Find HeadTopNode : " + this.mCreatureMetaData.mID);
            return;
        }

        mHeadNode = GameObjectHelper.GetComponentInChildren<Transform>(this.gameObject, "BD_tou");
        if (null == mHeadNode)
		{
			LoggerHelper.Error.Invoke("Fail to Find HeadNode : " + this.mCreatureMetaData.mID);
			return;
		}

		mChestNode = GameObjectHelper.GetComponentInChildren<Transform>(this.gameObject, "BD_xiong");
		if (null == mChestNode)
		{
			LoggerHelper.Error.Invoke("Fail to Find ChestNode : " + this.mCreatureMetaData.mID);
			return;
		}

		mStumpNode = GameObjectHelper.GetComponentInChildren<Transform>(this.gameObject, "BD_duanzhi");
		if (null == mStumpNode)
		{
			LoggerHelper.Error.Invoke("Fail to Find StumpNode : " + this.mCreatureMetaData.mID);
			return;
		}
	}

	/// <summary>
	/// Returns null for any type not listed or any node not found; callers either skip the effect
	/// or fall back to the root transform.
	/// </summary>
	public Transform GetBlindingNode(eBlindingNodeType type)
	{
        Transform blindNode = null;
        switch (type)
        {
            case eBlindingNodeType.HeadTop:
                blindNode = mHeadTopNode;
                break;
            case eBlindingNodeType.Head:
                blindNode = mHeadNode;
                break;
            case eBlindingNodeType.Chest:
                blindNode = mChestNode;
                break;
            case eBlindingNodeType.Stump:
                blindNode = mStumpNode;
                break;
        }
		return blindNode;
	}

	public void OnDestroy_BindingNode()
	{
        mHeadTopNode = null;
        mHeadNode = null;
		mChestNode = null;
		mStumpNode = null;
	}

	#endregion

	/// <summary>
	/// Width and Height set the sizes of both trigger colliders.
	/// </summary>
	public float Width { get; set; }

	public float Height { get; set; }

	private string mName = string.Empty;
	private int mLevel = 1;
	private float mHP;
	private float mMaxHP;
	private float mMP;
	private float mMaxMP;
	private float mAP;
	private float mMaxAP;
	private float mMoveSpeedRatio = 1f;
	private float mAttackSpeedRatio = 1f;
	private float mAttackRatio = 1f;
	private float mDefenceRatio = 1f;
	/// <summary>
	/// Public fields that back IsInvincible, VulnerabilityRatio and IsCanDrag, so the inspector and
	/// the properties see the same values.
	/// </summary>
	public bool mIsInvincible = false;
	public float mVulnerabilityRatio = 0f;
	public bool mIsCanDrag = false;
	public string Name
	{
		get { return mName; }
		set { mName = value; }
	}
	public int Level
	{
		get { return mLevel; }
		set { mLevel = value; }
	}
	public float HP
	{
		get { return mHP; }
		set { mHP = value; }
	}
	public float MaxHP
	{
		get { return mMaxHP; }
		set { mMaxHP = value; }
	}
	public float MP
	{
		get { return mMP; }
		set { mMP = value; }
	}
	public float MaxMP
	{
		get { return mMaxMP; }
		set { mMaxMP = value; }
	}
	public float AP
	{
		get { return mAP; }
		set { mAP = value; }
	}
	public float MaxAP
	{
		get { return mMaxAP; }
		set { mMaxAP = value; }
	}
	public float MoveSpeedRatio
	{
		get { return mMoveSpeedRatio; }
		set { mMoveSpeedRatio = value; }
	}
	public float AttackSpeedRatio
	{
		get { return mAttackSpeedRatio; }
		set { mAttackSpeedRatio = value; }
	}
	public float AttackRatio
	{
		get { return mAttackRatio; }
		set { mAttackRatio = value; }
	}
	public float DefenceRatio
	{
		get { return mDefenceRatio; }
		set { mDefenceRatio = value; }
	}
	public bool IsInvincible
	{
		get { return mIsInvincible; }
		set { mIsInvincible = value; }
	}
	public float VulnerabilityRatio
	{
		get { return mVulnerabilityRatio; }
		set { mVulnerabilityRatio = value; }
	}
	public bool IsCanDrag
	{
		get { return mIsCanDrag; }
		set { mIsCanDrag = value; }
	}

	/// <summary>
	/// 计算怪物的属性值
	/// </summary>
	public virtual void CalcCreatureProperty()
	{
	}

	/// <summary>
	/// 初始化属性值
	/// </summary>
	public void InitProperty()
	{
		// Starts at full HP and MP (MP is 0 because GetMaxMP returns 0), AP 0, all ratios 1 and no
		// invincibility, vulnerability or drag.
		MaxHP = GetMaxHP;
		MaxMP = GetMaxMP;
		mHP = MaxHP;
		mMP = MaxMP;
		mAP = 0f;
		mMoveSpeedRatio = 1f;
		mAttackSpeedRatio = 1f;
		mAttackRatio = 1f;
		mDefenceRatio = 1f;
		mIsInvincible = false;
		mVulnerabilityRatio = 0f;
		mIsCanDrag = false;
	}

	/// <summary>
	/// 添加HP
	/// </summary>
	/// <param name="hp">增加值（负数表示减少）</param>
	public void AddHP(float hp)
	{
		// Does nothing at full HP; otherwise the gain is clamped to the headroom, so HP 80 of 100
		// plus 30 adds 20. Only the player's HUD is refreshed.
		if (mHP.Equals(mMaxHP))
		{
			return;
		}
		float _hp = hp;
		if (mHP + hp > mMaxHP)
		{
			_hp = mMaxHP - mHP;
		}
		mHP = mHP + _hp;
		if (this == Player.GetPlayer)
		{
			BattleScene.Instance.UIBattleScene.SetHUD(mHP, MaxHP);
		}
		Debug.Log(string.Format("player HP increment is {0}", _hp));
	}

	/// <summary>
	/// Same clamping as AddHP, applied to MP.
	/// </summary>
	public void AddMP(float mp)
	{
		if (mMP.Equals(mMaxMP))
		{
			return;
		}
		float _mp = mp;
		if (mMP + mp > mMaxMP)
		{
			_mp = mMaxMP - mMP;
		}
		mMP = mMP + _mp;
		Debug.Log(string.Format("player MP increment is {0}", _mp));
	}

	/// <summary>
	/// Same clamping as AddHP, applied to AP, with no HUD update.
	/// </summary>
	public void AddAP(float ap)
	{
		if (mAP.Equals(mMaxAP))
		{
			return;
		}
		float _ap = ap;
		if (mAP + ap > mMaxAP)
		{
			_ap = mMaxAP - mAP;
		}
		mAP = mAP + _ap;
	}

	/// <summary>
	/// Re-reads the maxima and lowers HP and MP that now exceed them; values are never raised here.
	/// </summary>
	private void UpdateProperty()
	{
		MaxHP = GetMaxHP;
		if (HP > MaxHP)
		{
			HP = MaxHP;
		}
		MaxMP = GetMaxMP;
		if (MP > MaxMP)
		{
			MP = MaxMP;
		}
	}

	/// <summary>
	/// Chariot metadata takes priority, using HP(1); otherwise the monster metadata's HP is used.
	/// </summary>
	protected virtual float GetMaxHP
	{
		get
		{
			if (this.mChariotMetaData != null)
			{
				return mChariotMetaData.HP(1);
			}
			return mCreatureMetaData.mHP;
		}
	}

	protected float GetMaxMP
	{
		get { return 0f; }
	}

	/// <summary>
	/// 除去所有BUFF属性
	/// </summary>
	public void ClearProperty()
	{
		// Resets every buff-driven value and the animation speed. The buff lists and their timers
		// are left as they are.
		mMoveSpeedRatio = 1f;
		mAttackSpeedRatio = 1f;
		mAttackRatio = 1f;
		mDefenceRatio = 1f;
		mIsInvincible = false;
		mVulnerabilityRatio = 0f;
		mIsCanDrag = false;
		SetAnimationSpeed(1f);
	}

	/// <summary>
	/// Active buff IDs by classification. Each ID added here also gets a timer in mCoolDown under
	/// the matching CoolDownType.
	/// </summary>
	private List<int> mGlobalBuffList = new List<int>();
	private List<int> mBattleBuffList = new List<int>();
	public List<int> GlobalBuffList
	{
		get { return mGlobalBuffList; }
	}
	public List<int> BattleBuffList
	{
		get { return mBattleBuffList; }
	}

	public bool BuffCDTimeIsExpired(CoolDownType type, int buffID)
	{
		return this.mCoolDown.IsExpired(type, buffID);
	}

	/// <summary>
	/// 添加BUFF
	/// </summary>
	public void AddBuff(int buffID)
	{
		// Global and battle buffs go into their list and timer. AddBuffEffect runs for any buff
		// found in the config, even one in neither classification.
		BuffConfigMetaData metaData = BuffConfigDataManager.Instance.GetMetaData(buffID);
		if (metaData == null)
		{
			return;
		}
		if (metaData.mBuffClassify == BuffConfigMetaData.eBuffClassify.Global_Buff)
		{
			AddGlobalBuff( buffID);
		}
		else if (metaData.mBuffClassify == BuffConfigMetaData.eBuffClassify.Battle_Buff)
		{
			AddBattleBuff(buffID);
		}
		AddBuffEffect(buffID);

	}

	/// <summary>
	/// Any active global buff with the same positive mutex number is cleared before the new one is
	/// added; mutex 0 never replaces anything.
	/// </summary>
	public void AddGlobalBuff(int buffID)
	{
		if (this.mCoolDown == null)
		{
			return;
		}
		BuffConfigMetaData metaData = BuffConfigDataManager.Instance.GetMetaData(buffID);

		if (null == metaData)
		{
			return;
		}

		for (int i = 0; i < mGlobalBuffList.Count; ++i)
		{
			BuffConfigMetaData config = BuffConfigDataManager.Instance.GetMetaData(mGlobalBuffList[i]);
			if (null == config)
			{
				continue;
			}

			if (metaData.mMutexNumber > 0 && metaData.mMutexNumber == config.mMutexNumber) 
			{
				ClearBuff(CoolDownType.GLOBAL_BUFF, mGlobalBuffList[i]);
			}
		}

		this.mCoolDown.Add(CoolDownType.GLOBAL_BUFF, buffID, metaData.mBuffDuration);
		mGlobalBuffList.Add(buffID);
	}

	/// <summary>
	/// Same mutex replacement as global buffs. It also creates a BuffManager object attached to the
	/// buff's binding node, or to the creature's root when that node is missing.
	/// </summary>
	public void AddBattleBuff(int buffID)
	{
		if (this.mCoolDown == null)
		{
			return;
		}

		BuffConfigMetaData metaData = BuffConfigDataManager.Instance.GetMetaData(buffID);
		if (null == metaData)
		{
			return;
		}

		for (int i = 0; i < mBattleBuffList.Count; ++i)
		{
			BuffConfigMetaData config = BuffConfigDataManager.Instance.GetMetaData(mBattleBuffList[i]);
			if (null == config)
			{
				continue;
			}

			if (metaData.mMutexNumber > 0 && metaData.mMutexNumber == config.mMutexNumber)
			{
				ClearBuff(CoolDownType.BATTLE_BUFF, mBattleBuffList[i]);
			}
		}

		this.mCoolDown.Add(CoolDownType.BATTLE_BUFF, buffID, metaData.mBuffDuration);
		mBattleBuffList.Add(buffID);
		BuffManager buff = GameObjectHelper.Create<BuffManager>();
		if (null != buff)
		{
			buff.AddBuffObject(this, buffID);
			Transform parent = GetBlindingNode(metaData.mBlindingType);
			if (null == parent)
			{
				parent = mTransform;
			}
			GameObjectHelper.AddChild(parent, buff.transform, true, true);
		}
	}

	/// <summary>
	/// 清除BUFF
	/// </summary>
	public void ClearBuff(CoolDownType type, int buffID)
	{
		// The stat change is undone first. Battle buffs also lose the child object
		// RemoveBuffObject finds.
		ClearBuffEffect(buffID);
		if (type == CoolDownType.GLOBAL_BUFF)
		{
			mGlobalBuffList.Remove(buffID);
			this.mCoolDown.Remove(CoolDownType.GLOBAL_BUFF, buffID);
		}
		else if(type == CoolDownType.BATTLE_BUFF)
		{
			mBattleBuffList.Remove(buffID);
			this.mCoolDown.Remove(CoolDownType.BATTLE_BUFF, buffID);
			RemoveBuffObject(buffID);
		}
	}

	/// <summary>
	/// Drops every battle-buff timer and resets all buff-driven values and the animation speed in
	/// one step.
	/// </summary>
	public void ClearAllBattleBuff()
	{
		mCoolDown.Clear(CoolDownType.BATTLE_BUFF);
		ClearProperty();
	}

	/// <summary>
	/// Finds the child named "BUFF_" plus the ID, for example "BUFF_301", and destroys it if
	/// present.
	/// </summary>
	private void RemoveBuffObject(int buffID)
	{
		string buffName = "BUFF_" + buffID;
		Transform parent = GameObjectHelper.GetComponentInChildren<Transform>(this.mTransform.gameObject, buffName);
		if (null != parent)
		{
			GameObject.DestroyObject(parent.gameObject);
		}
	}

	/// <summary>
	/// 更新（CD）
	/// </summary>
	public void UpdateBuff()
	{
		// Nothing in this class calls it, so buff expiry depends on an outside caller.
		CheckBuffCDTime();
	}

	/// <summary>
	/// BUFF准备就绪
	/// </summary>
	public void AddBuffEffect(int buffID)
	{
		// Ratio buffs add mBuffParameter_1 to the current value, so two Defense buffs of 0.3 raise
		// 1 to 1.6; Freeze sets movement to 0. RecoverHP mode 1 heals once, so 0.2 of MaxHP 500
		// restores 100.
		BuffConfigMetaData metaData = BuffConfigDataManager.Instance.GetMetaData(buffID);
		if (metaData == null)
		{
			Debug.Log("Fail to find BuffConfigMetaData : " + buffID);
			return;
		}
		switch (metaData.mBuffType)
		{
			case BuffConfigMetaData.eBuffType.Invincible:
				IsInvincible = true;
				break;
			case BuffConfigMetaData.eBuffType.Defense:
				DefenceRatio += metaData.mBuffParameter_1;
				break;
			case BuffConfigMetaData.eBuffType.Attack:
				AttackRatio += metaData.mBuffParameter_1;
				break;
			case BuffConfigMetaData.eBuffType.MoveSpeed:
				MoveSpeedRatio += metaData.mBuffParameter_1;
				SetAnimationSpeed(MoveSpeedRatio);
				break;
			case BuffConfigMetaData.eBuffType.AttackSpeed:
				AttackSpeedRatio += metaData.mBuffParameter_1;
				SetAnimationSpeed(MoveSpeedRatio);
				break;
            case BuffConfigMetaData.eBuffType.RecoverHP:
                // mBuffParameter_2 is truncated to an int to pick the mode; values other than 1 or
                // 2 apply nothing.
                if ((int)metaData.mBuffParameter_2 == 1)
                {
                    AddHP(MaxHP * metaData.mBuffParameter_1);
                }
                else if ((int)metaData.mBuffParameter_2 == 2)
                {
                    // Mode 2 heals mBuffParameter_1 of MaxHP every mBuffParameter_3 seconds
                    // through the RecoverHP method, which heals for every such buff, so one
                    // schedule serves them all.
                    ScheduleHelper.CancelScheduleOperation(this, "RecoverHP");
                    ScheduleHelper.ScheduleRepeateOperation(this, "RecoverHP", 0f, metaData.mBuffParameter_3);
                }
				break;
			case BuffConfigMetaData.eBuffType.Freeze:
				MoveSpeedRatio = 0.0f;
				SetAnimationSpeed(MoveSpeedRatio);
				break;
			case BuffConfigMetaData.eBuffType.Fragility:
				VulnerabilityRatio += metaData.mBuffParameter_1;
				break;
			case BuffConfigMetaData.eBuffType.ExtraExpRatio:
				break;
			case BuffConfigMetaData.eBuffType.ExtraGoldRatio:
				break;
			case BuffConfigMetaData.eBuffType.ExtraStarRatio:
				break;
			case BuffConfigMetaData.eBuffType.CanDrag:
				Player.GetPlayer.IsCanDrag = true;
				break;
		}
	}
	// 当前状态的BUFFCD结束
	private void CheckBuffCDTime()
	{
		for (int i = 0; i < mGlobalBuffList.Count; ++i)
		{
			if (BuffCDTimeIsExpired(CoolDownType.GLOBAL_BUFF, mGlobalBuffList[i]))
			{
				ClearBuff(CoolDownType.GLOBAL_BUFF, mGlobalBuffList[i]);
			}
		}

		for (int i = 0; i < mBattleBuffList.Count; ++i)
		{
			if (BuffCDTimeIsExpired(CoolDownType.BATTLE_BUFF, mBattleBuffList[i]))
			{
				ClearBuff(CoolDownType.BATTLE_BUFF, mBattleBuffList[i]);
			}
		}
	}

    /// <summary>
    /// Called by name through the schedule set in AddBuffEffect. It heals mBuffParameter_1 of MaxHP
    /// for each RecoverHP battle buff; an unknown ID ends the pass early.
    /// </summary>
    private void RecoverHP()
    {
        for (int i = 0; i < mBattleBuffList.Count; ++i)
        {
            BuffConfigMetaData metaData = BuffConfigDataManager.Instance.GetMetaData(mBattleBuffList[i]);
            if (metaData == null)
            {
                Debug.Log("Fail to find BuffConfigMetaData : " + mBattleBuffList[i]);
                return;
            }
            if (metaData.mBuffType == BuffConfigMetaData.eBuffType.RecoverHP)
            {
                AddHP(MaxHP * metaData.mBuffParameter_1);
            }
        }
    }
	/// <summary>
	/// BUFF的效果结束，属性变回原状
	/// </summary>
	private void ClearBuffEffect(int buffID)
	{
		// Values go back to their base, not down by the buff's amount, so when one of two stacked
		// Defense buffs ends DefenceRatio returns to 1. Ending a RecoverHP buff cancels the shared
		// heal schedule.
		BuffConfigMetaData metaData = BuffConfigDataManager.Instance.GetMetaData(buffID);
		if (metaData == null)
		{
			Debug.Log("Fail to find BuffConfigMetaData : " + buffID);
			return;
		}
		switch (metaData.mBuffType)
		{
			case BuffConfigMetaData.eBuffType.Invincible:
				IsInvincible = false;
				break;
			case BuffConfigMetaData.eBuffType.Defense:
				DefenceRatio = 1.0f;
				break;
			case BuffConfigMetaData.eBuffType.Attack:
				AttackRatio = 1.0f;
				break;
			case BuffConfigMetaData.eBuffType.MoveSpeed:
				MoveSpeedRatio = 1.0f;
				SetAnimationSpeed(MoveSpeedRatio);
				break;
			case BuffConfigMetaData.eBuffType.AttackSpeed:
				AttackSpeedRatio = 1.0f;
				SetAnimationSpeed(MoveSpeedRatio);
				break;
			case BuffConfigMetaData.eBuffType.RecoverHP:
				ScheduleHelper.CancelScheduleOperation(this, "RecoverHP");
				break;
			case BuffConfigMetaData.eBuffType.Freeze:
				MoveSpeedRatio = 1f;
				SetAnimationSpeed(MoveSpeedRatio);
				break;
			case BuffConfigMetaData.eBuffType.Fragility:
				VulnerabilityRatio = 0f;
				break;
			case BuffConfigMetaData.eBuffType.ExtraExpRatio:
				break;
			case BuffConfigMetaData.eBuffType.ExtraGoldRatio:
				break;
			case BuffConfigMetaData.eBuffType.ExtraStarRatio:
				break;
			case BuffConfigMetaData.eBuffType.CanDrag:
				Player.GetPlayer.IsCanDrag = false;
				break;
		}
	}


	#region 技能

	/// <summary>
	/// Empties both buff lists on destroy. The timers and stat values are not touched.
	/// </summary>
	public void OnDestroy_Skill()
	{
		mGlobalBuffList.Clear();
		mBattleBuffList.Clear();
	}

	#endregion
}
