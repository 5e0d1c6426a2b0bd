/*
 * Spawns and runs one enemy creature: CreateMonster loads its data, places it, works out how high
 * it may walk and builds its health bar. Each frame, UpdateCreature counts down the current skill,
 * moves the bar and either lowers a paratrooper toward the ground or walks the monster. Once the
 * monster has landed, UpdateInterval runs the AI, buffs and per-behaviour upkeep. The AI picks a
 * behaviour from a trigger table, keeps it until its BEHAVIOUR cooldown expires, then falls back
 * to ToHomeDirectionAttack. Skills are timed by mSkillExpiredTime together with CurrentSkillID,
 * which also blocks movement while a skill runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Monster : ICreature
{
	/// <summary>
	/// Health bar, made in CreateBlood. It is destroyed on death, on suicide bombing, or when
	/// damage leaves the monster dead, which is why callers compare it with null first.
	/// </summary>
	private UIBloodPanel mUIBloodPanel;

	[HideInInspector]
	public float mAttackDistance = -1f;

	/// <summary>
	/// False while a paratrooper is still falling, and UpdateInterval skips all AI until it is
	/// true. PropsDisappear sets it back to true.
	/// </summary>
	public bool mIsLand = true;

	/// <summary>
	/// World Y of the ground at the monster's born depth. A falling paratrooper stops when its
	/// position reaches this value.
	/// </summary>
	public float mLandPositionY = -1f;

	/// <summary>
	/// Cleared for paratroopers at spawn. It is set again by the height check in Move(float) or
	/// when the prop tween ends in OnMoveEnd().
	/// </summary>
	public bool mCanBeAttack = true;

	/// <summary>
	/// Any value other than ToHomeDirectionAttack is timed by a BEHAVIOUR cooldown keyed by the
	/// enum value. UpdateAI clears the behaviour when that cooldown expires.
	/// </summary>
	public MonsterAIMetaData.eAiBehaviorType mCurAIBehaviour = MonsterAIMetaData.eAiBehaviorType.ToHomeDirectionAttack;

	/// <summary>
	/// Behaviour types already fired. Nothing in this class removes entries, so each type is
	/// triggered at most once by CheckMonsterAIBehavior.
	/// </summary>
	public List<MonsterAIMetaData.eAiBehaviorType> mTriggeredBehaviour = new List<MonsterAIMetaData.eAiBehaviorType>();

	/// <summary>
	/// Seconds left on the running skill. Any negative value means no skill is running, as read by
	/// SkillExpired.
	/// </summary>
	private float mSkillExpiredTime = -1f;

	/// <summary>
	/// Returns false and stops part-way if the creature or appearance data is missing. Otherwise it
	/// builds, places, scales, shadows and initializes the monster in that order.
	/// </summary>
	public bool CreateMonster(int metaID, float bornPositionX, float bornPositionY)
	{
		MonsterMetaData metaData = MonsterMetaDataManager.Instance.GetMetaData(metaID);
		if (metaData == null) {
			Debug.LogError("Fail to Find Creature MetaData " + metaID);
			return false;
		}
		base.Camp = CampManager.CAMP_MONSTER_WITH_AI;
		mCreatureMetaData = MonsterMetaDataManager.Instance.GetMetaData(metaID);
		base.Sex = mCreatureMetaData.mSex;
		base.CanHaul = mCreatureMetaData.mCanHaul;
		if (mCreatureMetaData == null) {
			Debug.LogError("Fail to Load CreatureMetaData ");
			return false;
		}
		mMonsterAppearanceMetaData = MonsterAppearanceManager.Instance.GetMetaData(mCreatureMetaData.mPictureID);
		if (mMonsterAppearanceMetaData == null) {
			Debug.LogError("Fail to Load MonsterAppearance  , PictureID = " + mCreatureMetaData.mPictureID);
			return false;
		}
		// Born sound plays only with probability GameConfig.BornSoundProbability, for example 0.3
		// means about three spawns in ten.
		if (UnityEngine.Random.value < GameConfig.BornSoundProbability) {
			AudioManager.PlaySound(mMonsterAppearanceMetaData.mAppearSound, 0f);
		}
		CreateCreature();
		PrepareBindingNodeData();
		base.CreatureType = eCreatureType.Monster;
		base.transform.position = BattleScene.Instance.CalcBornPosition(bornPositionX, bornPositionY);
		mLandPositionY = BattleScene.GetLandPositionY(base.transform.position.z);
		GameObject gameObject;
		// A temporary object at the landing height, under the same parent, converts the ground's
		// world Y into local space. mCurrentY then holds the height the paratrooper will stand at,
		// not its spawn height.
		if (mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Paratrooper) {
			CreatureManager.Instance.AddProps(this, mMonsterAppearanceMetaData.mSinkingItem);
			mIsLand = false;
			mCanBeAttack = false;
			gameObject = new GameObject();
			GameObjectHelper.AddChild(base.transform.parent, gameObject.transform, true, true);
			gameObject.transform.position = new Vector3(base.transform.position.x, mLandPositionY, base.transform.position.z);
			mCurrentY = gameObject.transform.localPosition.y;
			UnityEngine.Object.Destroy(gameObject);
		}
		else {
			mCurrentY = base.transform.localPosition.y;
		}
		// Upper walking limit, interpolated from height above the min node: mMaxY = maxY +
		// (maxMoveY - maxY) * (mCurrentY - minY) / (maxY - minY). Example: min 0, max 10, maxMove
		// 12, mCurrentY 5 gives 10 + 2 * 5/10 = 11.
		float num = BattleSceneNodeManager.Instance.mMaxYNode.transform.localPosition.y - BattleSceneNodeManager.Instance.mMinYNode.transform.localPosition.y;
		float num2 = BattleSceneNodeManager.Instance.mMaxMonsterMoveYNode.transform.localPosition.y - BattleSceneNodeManager.Instance.mMaxYNode.transform.localPosition.y;
		float num3 = mCurrentY - BattleSceneNodeManager.Instance.mMinYNode.transform.localPosition.y;
		mMaxY = num2 / num * num3 + BattleSceneNodeManager.Instance.mMaxYNode.transform.localPosition.y;
		// Same magnification that PrepareCreature applies to Height and Width.
		base.transform.localScale = Vector3.one * mMonsterAppearanceMetaData.mMagnification;
		if (mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Land) {
			CreatureManager.Instance.AddShadow(this, new Vector3(base.transform.position.x, base.transform.position.y, 0f));
			base.CurrentPosition = base.transform.position;
		}
		else if (mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Paratrooper) {
			// Paratroopers get their shadow at the landing height rather than at the spawn point.
			CreatureManager.Instance.AddShadow(this, new Vector3(base.transform.position.x, mLandPositionY, 0f));
			CreatureManager.Instance.SetShadowHide(this, false);
		}
		CalcMoveDirect();
		CreateBlood();
		InitProperty();
		return true;
	}

	/// <summary>
	/// Bosses get one prefab with the bar shown at once. Others get the _x prefab, hidden until
	/// OnDamage sees positive damage.
	/// </summary>
	private void CreateBlood()
	{
		if (mCreatureMetaData.mMonsterType == MonsterMetaData.eMonsterType.Boss) {
			mUIBloodPanel = GameObjectHelper.Create<UIBloodPanel>(R.UI.MainUI.UIBloodPanel);
		}
		else {
			mUIBloodPanel = GameObjectHelper.Create<UIBloodPanel>(R.UI.MainUI.UIBloodPanel_x);
		}
		GameObjectHelper.AddChild(GlobalUIManager.Instance.GetUICamera().transform.parent, mUIBloodPanel.transform, true, true);
		mUIBloodPanel.Init(mMonsterAppearanceMetaData.mBloodSize);
		// Projects the head-top node to the screen, zeroes depth, then maps it into the UI
		// camera's world, so the bar sits over the head.
		Vector3 position = UnityEngine.Camera.main.WorldToScreenPoint(mHeadTopNode.transform.position);
		position.z = 0f;
		mUIBloodPanel.transform.position = GlobalUIManager.Instance.GetUICamera().ScreenToWorldPoint(position);
		mUIBloodPanel.gameObject.SetActive(mCreatureMetaData.mMonsterType == MonsterMetaData.eMonsterType.Boss);
	}

	private void UpdateBlood()
	{
		// Unity's overloaded null check also catches destroyed objects, so a bar removed on death
		// is never touched again.
		if (null == base.transform || null == mUIBloodPanel) {
			return;
		}
		// Passes HP as a fraction, for example 40 of 160 gives 0.25.
		mUIBloodPanel.UpdateBlood(base.HP / base.MaxHP);
		Vector3 position = UnityEngine.Camera.main.WorldToScreenPoint(mHeadTopNode.transform.position);
		position.z = 0f;
		mUIBloodPanel.transform.position = GlobalUIManager.Instance.GetUICamera().ScreenToWorldPoint(position);
	}

	protected override void PrepareCreatureData()
	{
		// A skill ID of -1 is the "no skill" marker that CanMove, CanUseSkill and IsUsingSkill
		// test.
		base.CurrentSkillID = -1;
	}

	protected override void PrepareCreature()
	{
		// Collision size scales with magnification, for example 2 gives 3.6 by 2.6.
		base.Height = 1.8f * mMonsterAppearanceMetaData.mMagnification;
		base.Width = 1.3f * mMonsterAppearanceMetaData.mMagnification;
		SkillConfigData metaData = SkillConfigDataManager.Instance.GetMetaData(mCreatureMetaData.mNormalAttackID, 1);
		if (metaData == null) {
			Debug.LogError("Fail to Find Skill ID : " + mCreatureMetaData.mNormalAttackID);
		}
		else {
			mAttackDistance = ((metaData.mParameter_1 != -1f) ? metaData.mParameter_1 : 99999f);
		}
		if (!InitAnimation(mMonsterAppearanceMetaData.mActionID, mMonsterAppearanceMetaData.mActionSpeed)) {
			Debug.LogError("Fail To Load Animation");
		}
		SetUpVerticalCollider();
		SetUpLayer("Monster");
		// Only the Born state lets Move(float) lower the paratrooper, so it starts there.
		if (mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Paratrooper) {
			base.CreatureState = eCreatureState.Born;
			PlayAnimation(eAnimationStateName.Born, 0f, null, ICreature.HeightPercent);
		}
	}

	protected override void UpdateInterval()
	{
		// A falling paratrooper runs no AI, buffs or behaviour until PropsDisappear marks it
		// landed.
		if (mIsLand) {
			UpdateAI();
			UpdateBuff();
			UpdataBehaviour();
		}
	}

	protected override void UpdateCreature()
	{
		if (!base.Dead && !BattleScene.IsPause) {
			UpdateSkillTime();
			UpdateBlood();
			// The falling branch runs only while all three conditions hold. After landing, the
			// state becomes Stand, so ground movement and shadow tracking take over.
			if (mCreatureMetaData.mZombieType == MonsterMetaData.eZombieType.Paratrooper && !mIsLand && base.CreatureState == eCreatureState.Born) {
				Move(mCreatureMetaData.mSinkingSpeed);
				CreatureManager.Instance.UpdatePropsPosition(this, base.transform.position, mIsLand);
			}
			else {
				// Ground movement passes the attack distance and a vertical speed. The shadow is
				// kept at the monster's current x and y.
				Move(mAttackDistance, GetMoveSpeedY());
				CreatureManager.Instance.SetShadowHide(this, true);
				CreatureManager.Instance.UpdateShadowPosition(this, new Vector3(base.transform.position.x, base.transform.position.y, 0f));
			}
		}
	}

	protected override void OnCreatureDead()
	{
	}

	/// <summary>
	/// Dragging needs the player's permission, a live monster with CanHaul set, and a state other
	/// than Stump.
	/// </summary>
	public override bool CanDrag()
	{
		if (!Player.GetPlayer.IsCanDrag) {
			return false;
		}
		if (base.Dead) {
			return false;
		}
		if (!base.CanHaul) {
			return false;
		}
		if (base.CreatureState == eCreatureState.Stump) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Absolute gap between mMaxY and the height span of the scene; for example mMaxY 11 and span
	/// 10 give 1.
	/// </summary>
	public float GetOffsetY()
	{
		return Mathf.Abs(mMaxY - (BattleSceneNodeManager.Instance.mMaxYNode.transform.localPosition.y - BattleSceneNodeManager.Instance.mMinYNode.transform.localPosition.y));
	}

	public float GetMoveSpeedY()
	{
		// Monsters that do not move, or have zero reach, get no vertical speed.
		if (mCreatureMetaData.mMoveSpeed == 0f) {
			return 0f;
		}
		if (mAttackDistance == 0f) {
			return 0f;
		}
		float result = 0f;
		float offsetY = GetOffsetY();
		// Vertical speed is 30% of the data move speed, for example 2 gives 0.6.
		result = mCreatureMetaData.mMoveSpeed * 0.3f;
		return result;
	}

	private void Move(float speed)
	{
		// Only Born, not-stopped paratroopers descend. This also makes the method idle after
		// landing sets the state to Stand.
		if (mIsSetStop || base.CreatureState != eCreatureState.Born) {
			return;
		}
		mTransform.localPosition += Vector3.down * speed * Time.deltaTime;
		// Fraction of the battle area's height fallen from the top, for example top 10, bottom 0
		// and y 4 gives 0.6. The monster becomes hittable past HeightPercent.
		if ((BattleSceneNodeManager.Instance.mRightTopBorder.position.y - mTransform.position.y) / (BattleSceneNodeManager.Instance.mRightTopBorder.position.y - BattleSceneNodeManager.Instance.mLeftBottomBorder.position.y) > ICreature.HeightPercent) {
			mCanBeAttack = true;
		}
		// On reaching the ground it switches to Stand, records the position and sends the prop
		// away.
		if (mTransform.position.y <= mLandPositionY) {
			CreatureManager.Instance.SetShadowHide(this, true);
			base.CreatureState = eCreatureState.Stand;
			PlayAnimation(eAnimationStateName.Stand, 0f, null, ICreature.HeightPercent);
			base.CurrentPosition = base.transform.position;
			PropsDisappear();
		}
	}

	public override void PropsDisappear()
	{
		// The landed flag is set before the destroyed-object check, so the AI can resume even if
		// the object is gone.
		mIsLand = true;
		if (null == this) {
			return;
		}
		GameObject gameObject = CreatureManager.Instance.FindProps(base.InstanceID);
		if (!(null == gameObject)) {
			// Tween time is the prop's distance below the top right node divided by 10, for
			// example 20 - 5 gives 1.5 seconds.
			float d = (BattleScene.Instance.mTopRight.localPosition.y - gameObject.transform.localPosition.y) / 10f;
			gameObject.transform.DOMoveY(BattleScene.Instance.mTopRight.position.y, d, false).OnComplete(delegate {
				OnMoveEnd();
			});
		}
	}

	public override bool IsOnLand()
	{
		return mIsLand;
	}

	/// <summary>
	/// Parameterless overload for the prop tween, distinct from OnMoveEnd(int) used by bullets.
	/// </summary>
	private void OnMoveEnd()
	{
		CreatureManager.Instance.RemoveProps(this);
		mCanBeAttack = true;
	}

	private bool BehaviourCDTimeIsExpired(int behaviourID)
	{
		return mCoolDown.IsExpired(CoolDownType.BEHAVIOUR, behaviourID);
	}

	/// <summary>
	/// Ignores null data or the behaviour already active. Otherwise it clears the old behaviour and
	/// the locked attack node before starting the new one.
	/// </summary>
	public void ChangeAIBehaviour(MonsterAIMetaData data)
	{
		if (data == null || data.mAiBehaviorType == mCurAIBehaviour) {
			return;
		}
		ClearAllAIBehaviour();
		ResetAI();
		mCurAIBehaviour = data.mAiBehaviorType;
		mMonsterAIMetaData = data;
		// The default behaviour just resumes walking and sets no cooldown, so UpdateAI never
		// expires it.
		if (data.mAiBehaviorType == MonsterAIMetaData.eAiBehaviorType.ToHomeDirectionAttack) {
			CalcMoveDirect();
			mAnimator.SetInteger("Walk", mCreatureMetaData.mID);
			base.CreatureState = eCreatureState.Move;
			return;
		}
		switch (data.mAiBehaviorType) {
		case MonsterAIMetaData.eAiBehaviorType.ToHomeReverseDirectionFlee:
			ReverseDirectionFlee(data);
			break;
		case MonsterAIMetaData.eAiBehaviorType.RandomMove:
			RandomMove(data);
			break;
		case MonsterAIMetaData.eAiBehaviorType.AddBuffToMonster:
			// Stands still for mAiTime with the attack animation. CallBack then restores the Move
			// animation and full speed.
			PlayAnimation(eAnimationStateName.Attack, data.mAiTime, CallBack, ICreature.HeightPercent);
			MoveSpeedRatio = 0f;
			AddBuffToMonster(data);
			break;
		case MonsterAIMetaData.eAiBehaviorType.AddBuffToSelf:
			AddBuffToSelf(data);
			break;
		case MonsterAIMetaData.eAiBehaviorType.RushToTargetBomb:
			RushToTargetBomb(data);
			mAnimator.SetInteger("Walk", mCreatureMetaData.mID);
			break;
		case MonsterAIMetaData.eAiBehaviorType.FollowTargetToDie:
			FollowTargetToDie(data);
			break;
		case MonsterAIMetaData.eAiBehaviorType.CallMonsters:
			CallMonsters(data);
			break;
		}
		// Every other behaviour, including types not listed in the switch, enters Behaviour state
		// with a cooldown of mAiTime seconds. When that cooldown expires, UpdateAI calls
		// ClearAllAIBehaviour.
		base.CreatureState = eCreatureState.Behaviour;
		mCoolDown.Add(CoolDownType.BEHAVIOUR, (int)data.mAiBehaviorType, data.mAiTime);
	}

	/// <summary>
	/// Called when the Fall animation from RushToTargetBomb ends. It spawns the blast, deals ten
	/// times the attack value to the player, removes the monster from the list and drops its bar.
	/// </summary>
	private void SuicideBombAnimationFinished()
	{
		AudioManager.PlaySound("44", 0f);
		GameObject gameObject = GameObjectHelper.InstantiatePrefab(mMonsterAppearanceMetaData.mBombEffect);
		// Returns before any damage if the blast effect fails to load.
		if (null == gameObject) {
			Debug.LogError("Fail to InstantiatePrefab : ID : " + mMonsterAppearanceMetaData.mID);
			return;
		}
		GameObjectHelper.AddChild(CreatureManager.Instance.mMonsterNode, gameObject.transform, true, true);
		gameObject.transform.localPosition = mTransform.localPosition;
		Battle.OnAttackFixedDamage(this, Player.GetPlayer, mCreatureMetaData.mAttack * 10f, eBlindingNodeType.Chest, false, 0f);
		OnRemoveFromCreatureList();
		if (null != mUIBloodPanel) {
			UnityEngine.Object.Destroy(mUIBloodPanel.gameObject);
		}
	}

	/// <summary>
	/// Completion callback for the AddBuffToMonster animation.
	/// </summary>
	private void CallBack()
	{
		PlayAnimation(eAnimationStateName.Move, 0f, null, ICreature.HeightPercent);
		MoveSpeedRatio = 1f;
	}

	/// <summary>
	/// Game over freezes the monster in Stand. An expired non-default behaviour is cleared that
	/// tick instead of running checks. Otherwise the three checks run in order: a new behaviour can
	/// set Behaviour state, which the move check then leaves alone, and a skill is tried only if
	/// the move check left Stand.
	/// </summary>
	private void UpdateAI()
	{
		if (!base.Dead) {
			if (BattleScene.Instance.GameOver) {
				base.CreatureState = eCreatureState.Stand;
			}
			else if (mCurAIBehaviour != MonsterAIMetaData.eAiBehaviorType.ToHomeDirectionAttack && BehaviourCDTimeIsExpired((int)mCurAIBehaviour)) {
				ClearAllAIBehaviour();
			}
			else {
				CheckMonsterAIBehavior();
				CheckMonsterMoveState();
				CheckUseSkill();
			}
		}
	}

	private void CheckMonsterMoveState()
	{
		// Only Move, Stand and Behaviour are re-evaluated, so hit, fall, pull and attack states
		// are left to other code.
		if (!mIsSetStop && (base.CreatureState == eCreatureState.Move || base.CreatureState == eCreatureState.Stand || base.CreatureState == eCreatureState.Behaviour)) {
			bool flag = CanMove();
			// A monster in Behaviour state stays there, since CanMove refuses Behaviour and the
			// Stand branch needs Move.
			if (flag && base.CreatureState != eCreatureState.Move) {
				SetWalkState(mCreatureMetaData.mID, false);
				base.CreatureState = eCreatureState.Move;
			}
			else if (!flag && base.CreatureState == eCreatureState.Move) {
				base.CreatureState = eCreatureState.Stand;
			}
		}
	}

	/// <summary>
	/// Scans the AI table for this monster's AI ID. Each matching entry overwrites the previous
	/// match, so the last match in enumeration order wins, and a null entry abandons the whole
	/// scan.
	/// </summary>
	private void CheckMonsterAIBehavior()
	{
		if (CanChangeBehaviour()) {
			Dictionary<int, MonsterAIMetaData> monsterAIDataList = MonsterAIMetaDataManager.Instance.GetMonsterAIDataList(mCreatureMetaData.mAIID);
			if (monsterAIDataList.Count != 0) {
				MonsterAIMetaData monsterAIMetaData = null;
				using (Dictionary<int, MonsterAIMetaData>.Enumerator enumerator = monsterAIDataList.GetEnumerator()) {
					while (enumerator.MoveNext()) {
						KeyValuePair<int, MonsterAIMetaData> current = enumerator.Current;
						if (current.Value == null) {
							return;
						}
						switch (current.Value.mAiTriggerType) {
						case MonsterAIMetaData.eAiTriggerType.SelfLifeLess:
							// Fires when the HP fraction drops below the parameter, for example
							// 0.3 triggers below 30%.
							if (current.Value.mAiTriggerParameter > base.HP / base.MaxHP) {
								monsterAIMetaData = current.Value;
							}
							break;
						// This trigger type never selects an entry.
						case MonsterAIMetaData.eAiTriggerType.MonsterLifeLess:
							break;
						case MonsterAIMetaData.eAiTriggerType.MonsterSurvivalLess:
							// Compares with every creature in CreatureManager's map, not only
							// monsters of this type.
							if (current.Value.mAiTriggerParameter > CreatureManager.Instance.CreatureMap.Count) {
								monsterAIMetaData = current.Value;
							}
							break;
						case MonsterAIMetaData.eAiTriggerType.MonsterSurvivalMore:
							if (current.Value.mAiTriggerParameter < CreatureManager.Instance.CreatureMap.Count) {
								monsterAIMetaData = current.Value;
							}
							break;
						case MonsterAIMetaData.eAiTriggerType.MonsterDeath:
							if (current.Value.mAiTriggerParameter < BattleScene.Instance.mKilledMonsterCount) {
								monsterAIMetaData = current.Value;
							}
							break;
						case MonsterAIMetaData.eAiTriggerType.HomeLife:
							if (current.Value.mAiTriggerParameter > Player.GetPlayer.HP / Player.GetPlayer.MaxHP) {
								monsterAIMetaData = current.Value;
							}
							break;
						}
					}
				}
				// Only the final match is considered. If its type has already fired, nothing
				// changes even when an earlier entry also matched.
				if (monsterAIMetaData != null && !mTriggeredBehaviour.Contains(monsterAIMetaData.mAiBehaviorType)) {
					mTriggeredBehaviour.Add(monsterAIMetaData.mAiBehaviorType);
					ChangeAIBehaviour(monsterAIMetaData);
				}
			}
		}
	}

	protected override bool CanMove()
	{
		// Movement is blocked while a skill ID is set, while hit, pulled or busy with a behaviour,
		// while locked on a node, or when near an attack node.
		if (base.CurrentSkillID != -1) {
			return false;
		}
		if (base.CreatureState == eCreatureState.Pull) {
			return false;
		}
		if (base.CreatureState == eCreatureState.HitFall) {
			return false;
		}
		if (base.CreatureState == eCreatureState.Hitted) {
			return false;
		}
		if (base.CreatureState == eCreatureState.HitBack) {
			return false;
		}
		if (base.CreatureState == eCreatureState.HitDown) {
			return false;
		}
		if (base.CreatureState == eCreatureState.Behaviour) {
			return false;
		}
		if (base.LockedAttackNode != null) {
			return false;
		}
		if (IsMonsterNearAttackNode()) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Behaviours can change in any state except death, pulling, falling, standing up and the three
	/// hit reactions.
	/// </summary>
	protected bool CanChangeBehaviour()
	{
		if (base.CreatureState == eCreatureState.Dead) {
			return false;
		}
		if (base.CreatureState == eCreatureState.Pull) {
			return false;
		}
		if (base.CreatureState == eCreatureState.Fall) {
			return false;
		}
		if (base.CreatureState == eCreatureState.StandUp) {
			return false;
		}
		if (base.CreatureState == eCreatureState.HitFall) {
			return false;
		}
		if (base.CreatureState == eCreatureState.HitBack) {
			return false;
		}
		if (base.CreatureState == eCreatureState.HitDown) {
			return false;
		}
		return true;
	}

	public override bool OnDamage(SkillDamage damage)
	{
		// Hits on an unattackable or dead monster are rejected, and the false result tells the
		// caller no damage applied.
		if (!CanBeAttack()) {
			return false;
		}
		float num = base.HP - damage.mDamageValue;
		// True only on the hit that drops HP from at least half to below half. Example: MaxHP 100,
		// HP 60, damage 15 leaves 45.
		if (base.HP * 2f >= base.MaxHP && num * 2f < base.MaxHP) {
			mNeedStump = (UnityEngine.Random.value < 0f && num != 0f);
			// On that crossing hit, the child object named by mChangePicture is destroyed, for
			// example to swap the monster's look.
			if (!string.IsNullOrEmpty(mCreatureMetaData.mChangePicture)) {
				Transform transform = base.transform.FindChild(mCreatureMetaData.mChangePicture);
				if (null != transform) {
					UnityEngine.Object.Destroy(transform.gameObject);
				}
			}
		}
		// Overkill is clamped so HP never goes negative.
		if (num < 0f) {
			num = 0f;
		}
		base.HP = num;
		if (null != mUIBloodPanel) {
			if (base.Dead) {
				UnityEngine.Object.Destroy(mUIBloodPanel.gameObject);
			}
			else if (damage.mDamageValue > 0f && !mUIBloodPanel.gameObject.activeSelf) {
				mUIBloodPanel.gameObject.SetActive(true);
			}
		}
		return true;
	}

	/// <summary>
	/// Drops the attack node, AI behaviour and battle buffs before marking the monster Dead. The
	/// death effect and bar removal follow.
	/// </summary>
	public override void OnDead(SkillConfigData skillData)
	{
		ClearAttackNode();
		ClearAllState();
		ClearAllAIBehaviour();
		ClearAllBattleBuff();
		base.CreatureState = eCreatureState.Dead;
		OnDeadEffect(skillData);
		ClearBlood();
	}

	private void ClearAllState()
	{
	}

	private void ClearBlood()
	{
		if (null != mUIBloodPanel) {
			UnityEngine.Object.Destroy(mUIBloodPanel.gameObject);
		}
	}

	/// <summary>
	/// Resets to the default behaviour. It cancels the MoveRandom schedule and clears every
	/// behaviour cooldown, but leaves mTriggeredBehaviour alone.
	/// </summary>
	protected override void ClearAllAIBehaviour()
	{
		ClearProperty();
		ScheduleHelper.CancelScheduleOperation(this, "MoveRandom");
		mCoolDown.Clear(CoolDownType.BEHAVIOUR);
		mCurAIBehaviour = MonsterAIMetaData.eAiBehaviorType.ToHomeDirectionAttack;
		mMonsterAIMetaData = null;
		CalcMoveDirect();
		// Moving out of Behaviour into Stand lets CheckMonsterMoveState start walking again.
		if (base.CreatureState == eCreatureState.Behaviour) {
			base.CreatureState = eCreatureState.Stand;
		}
	}

	public override void ResetAI()
	{
		ClearAttackNode();
		CalcMoveDirect();
	}

	/// <summary>
	/// True means stop here: the monster is within reach of, or already past, the nearest node.
	/// When no node exists it logs the fact and returns false, so the monster keeps walking.
	/// </summary>
	private bool IsMonsterNearAttackNode()
	{
		AttackNode nearestAttackNode = AttackNodeManager.Instance.GetNearestAttackNode(this);
		if (nearestAttackNode == null) {
			Debug.LogError("Fail to Find Nearest Node ");
			return false;
		}
		Transform nodeTransform = nearestAttackNode.mTransform;
		float num = mMaxY - mCurrentY;
		// A monster more than 0.01 below its mMaxY keeps walking past a front door.
		if (num > 0.01f && nearestAttackNode.mAttackNodeType == AttackNode.eAttackNodeType.FrontDoor) {
			return false;
		}
		if (mMoveDirection == eMoveDirection.Right) {
			float num2 = nodeTransform.localPosition.x - mTransform.localPosition.x;
			// A negative gap means the node is already behind the monster, so it counts as near
			// and records a target.
			if (num2 < 0f) {
				mTragetPosition = new Vector3(nodeTransform.localPosition.x, mMaxY, mTransform.localPosition.x);
				return true;
			}
			// Example: reach 3, node x 10, monster x 8 gives a gap of 2, which is near.
			if (Mathf.Abs(num2) > mAttackDistance) {
				return false;
			}
		}
		else if (mMoveDirection == eMoveDirection.Left) {
			float num3 = mTransform.localPosition.x - nodeTransform.localPosition.x;
			if (num3 < 0f) {
				mTragetPosition = new Vector3(nodeTransform.localPosition.x, mMaxY, mTransform.localPosition.x);
				return true;
			}
			if (Mathf.Abs(num3) > mAttackDistance) {
				return false;
			}
		}
		return true;
	}

	public void CheckUseSkill()
	{
		// Only a standing, not-stopped monster tries its normal attack.
		if (mIsSetStop || base.CreatureState != eCreatureState.Stand) {
			return;
		}
		if (CanUseSkill(mCreatureMetaData.mNormalAttackID)) {
			UseSkill(mCreatureMetaData.mNormalAttackID);
		}
	}

	public void ReverseDirectionFlee(MonsterAIMetaData data)
	{
		// Flips direction and the sign of the x scale: positive scale faces Left, negative faces
		// Right.
		mMoveDirection = ((mMoveDirection == eMoveDirection.Left) ? eMoveDirection.Right : eMoveDirection.Left);
		if (mMoveDirection == eMoveDirection.Left) {
			base.transform.localScale = new Vector3(Mathf.Abs(base.transform.localScale.x), base.transform.localScale.y, base.transform.localScale.z);
		}
		else {
			base.transform.localScale = new Vector3(0f - Mathf.Abs(base.transform.localScale.x), base.transform.localScale.y, base.transform.localScale.z);
		}
		mAnimator.SetInteger("Walk", mCreatureMetaData.mID);
		AddBattleBuff(data.mAiBuff);
	}

	public void RandomMove(MonsterAIMetaData data)
	{
		// Registered under the name MoveRandom, which ClearAllAIBehaviour cancels.
		ScheduleHelper.ScheduleRepeateOperation(this, "MoveRandom", 0f, 3f);
		AddBattleBuff(data.mAiBuff);
	}

	private void MoveRandom()
	{
		// The int overload excludes the upper bound, so this picks enum value 0 or 1.
		mMoveDirection = (eMoveDirection)UnityEngine.Random.Range(0, 2);
		if (mMoveDirection == eMoveDirection.Left) {
			base.transform.localScale = new Vector3(Mathf.Abs(base.transform.localScale.x), base.transform.localScale.y, base.transform.localScale.z);
		}
		else {
			base.transform.localScale = new Vector3(0f - Mathf.Abs(base.transform.localScale.x), base.transform.localScale.y, base.transform.localScale.z);
		}
		mAnimator.SetInteger("Walk", mCreatureMetaData.mID);
	}

	public void AddBuffToMonster(MonsterAIMetaData data)
	{
		// The behaviour parameter is truncated to an int creature data ID.
		List<ICreature> list = CreatureManager.Instance.FindCreaturesByMetaID((int)data.mAiBehaviorParameter);
		if (list.Count <= 0) {
			return;
		}
		for (int i = 0; i < list.Count; i++) {
			if (null != list[i]) {
				list[i].AddBuff(data.mAiBuff);
			}
		}
	}

	public void AddBuffToSelf(MonsterAIMetaData data)
	{
		AddBattleBuff(data.mAiBuff);
	}

	public void RushToTargetBomb(MonsterAIMetaData data)
	{
		Debug.Log("---------------- " + data.mAiBuff);
		AddBattleBuff(data.mAiBuff);
	}

	public void FollowTargetToDie(MonsterAIMetaData data)
	{
		// Needs exactly one target. More than one logs an error, none does nothing, and a dead
		// target sets this monster's HP to 0.
		List<ICreature> list = CreatureManager.Instance.FindCreaturesByMetaID((int)data.mAiBehaviorParameter);
		if (list.Count > 1) {
			Debug.LogError("Choose Target > 1");
		}
		else {
			for (int i = 0; i < list.Count; i++) {
				if (list[i].Dead) {
					base.HP = 0f;
				}
			}
		}
	}

	public void CallMonsters(MonsterAIMetaData data)
	{
		GeneratorMonsterData generatorMonsterData = new GeneratorMonsterData();
		generatorMonsterData.mMonsterID = (int)data.mAiBehaviorParameter;
		generatorMonsterData.mMonsterCount = 1;
		// Born X is the monster's position as a fraction of the battle area's width, plus up to
		// 0.1 either way. Example: left 0, right 20, x 5 gives 0.25 ± 0.1.
		generatorMonsterData.mBornPositionX = (base.transform.position.x - BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x) / (BattleSceneNodeManager.Instance.mRightTopBorder.position.x - BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x) + UnityEngine.Random.Range(-0.1f, 0.1f);
		if (null != BattleScene.Instance.mMonsterGenerator) {
			StartCoroutine(BattleScene.Instance.mMonsterGenerator.CreateMonster(generatorMonsterData, data.mAiTime, OnFinishCallMonsters));
		}
	}

	private void OnFinishCallMonsters(ICreature creature)
	{
		// Every creature this summon produces is made to suicide through OnSuicide.
		creature.OnSuicide();
	}

	public void UpdataBehaviour()
	{
		// The bomber goes off once it is near a node. Switching to Fall stops later ticks from
		// triggering it again.
		if (mCurAIBehaviour == MonsterAIMetaData.eAiBehaviorType.RushToTargetBomb) {
			if (base.Dead || BattleScene.Instance.IsGameFail || base.CreatureState == eCreatureState.Fall || !IsMonsterNearAttackNode()) {
				return;
			}
			AudioManager.PlaySound("43", 0f);
			PlayAnimation(eAnimationStateName.Fall, 0f, SuicideBombAnimationFinished, 0f);
			base.CreatureState = eCreatureState.Fall;
		}
		else if (mCurAIBehaviour == MonsterAIMetaData.eAiBehaviorType.FollowTargetToDie) {
			// Re-checks the followed target every interval, so the monster dies soon after the
			// target does.
			FollowTargetToDie(mMonsterAIMetaData);
		}
	}

	protected bool SkillExpired {
		get {
			return mSkillExpiredTime < 0f;
		}
	}

	public bool IsUsingSkill()
	{
		// Busy only while a skill ID is set and time remains.
		if (base.CurrentSkillID != -1 && !SkillExpired) {
			return true;
		}
		return false;
	}

	protected override bool CanUseSkill(int skillID)
	{
		if (base.Dead) {
			return false;
		}
		if (IsUsingSkill()) {
			return false;
		}
		if (base.CurrentSkillID != -1) {
			return false;
		}
		if (!SkillCDTimeIsExpired(skillID)) {
			return false;
		}
		return true;
	}

	public bool SkillCDTimeIsExpired(int skillID)
	{
		return mCoolDown.IsExpired(CoolDownType.SKILL, skillID);
	}

	protected override bool UseSkill(int skillID)
	{
		base.CurrentSkillID = skillID;
		SkillConfigData metaData = SkillConfigDataManager.Instance.GetMetaData(skillID, 1);
		if (metaData == null) {
			Debug.LogError("Fail to Find Skill MetaData " + skillID);
			return false;
		}
		NormalAttack_Animation(null);
		base.CreatureState = eCreatureState.Attack;
		// AtOnce skills time only their cooldown; others add their duration, for example 2 + 0.5
		// gives 2.5. The same value sets both the cooldown and the skill timer.
		float num = (metaData.mCDType != SkillConfigData.eCDType.AtOnce) ? (metaData.mCoolDown + metaData.mSkillDuration) : metaData.mCoolDown;
		mCoolDown.Add(CoolDownType.SKILL, skillID, num);
		mSkillExpiredTime = num;
		if (metaData.mIsHaveBallistic) {
			if (!string.IsNullOrEmpty(metaData.mFireEffect)) {
				mGunEffect = GameObjectHelper.InstantiatePrefab(metaData.mFireEffect);
				if (null == mGunEffect) {
					return false;
				}
				GameObjectHelper.AddChild(base.transform.parent, mGunEffect.transform, true, true);
				mGunEffect.transform.position = new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z);
				// Effects and bullets are rotated 180 degrees about Y depending on which side of
				// the player the monster stands.
				if (base.transform.localPosition.x < Player.GetPlayer.transform.localPosition.x) {
					mGunEffect.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
				}
			}
			if (!string.IsNullOrEmpty(metaData.mBulletPath)) {
				GameObject gameObject = GameObjectHelper.InstantiatePrefab(metaData.mBulletPath);
				if (null == gameObject) {
					return false;
				}
				GameObjectHelper.AddChild(mChestNode, gameObject.transform, true, true);
				if (base.LockedAttackNode == null) {
					base.LockedAttackNode = AttackNodeManager.Instance.GetNearestAttackNode(this);
				}
				if (base.LockedAttackNode == null) {
					Debug.LogError("Fail to Find Attack Node");
					return false;
				}
				if (!(base.transform.localPosition.x < Player.GetPlayer.transform.localPosition.x)) {
					gameObject.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
				}
				// The bullet flies for one second with a cubic ease-in. Damage is dealt only when
				// it arrives, through OnMoveEnd(int).
				gameObject.transform.DOMove(GetAttackPos(), 1f, false).SetEase(Ease.InCubic).OnComplete(delegate {
					OnMoveEnd(skillID);
				});
				OnLockNode();
			}
			else {
				OnMoveEnd(skillID);
			}
		}
		else {
			// Without a projectile, damage and the hit effect apply immediately.
			OnDamagePlayer(skillID);
			OnSkillCost(skillID);
			OnSkillEffect(skillID);
		}
		return true;
	}

	private void OnMoveEnd(int skillID)
	{
		StartCoroutine(OnDamage(skillID));
	}

	/// <summary>
	/// Damage applies at once, while the hit effect waits for the skill's hurt delay and is skipped
	/// if the monster died meanwhile.
	/// </summary>
	private IEnumerator OnDamage(int skillID)
	{
		SkillConfigData metaData = SkillConfigDataManager.Instance.GetMetaData(skillID, 1);
		OnDamagePlayer(skillID);
		OnSkillCost(skillID);
		yield return new WaitForSeconds(metaData.mHurtDelayTime);
		if (!base.Dead) {
			OnSkillEffect(skillID);
		}
	}

	protected void OnCancleAnimationState()
	{
		SetWalkState(0, false);
	}

	/// <summary>
	/// Resolves a node if none is locked. A front door damages the player; any other node damages
	/// the Firearm_AI under it, and deals nothing if that component is missing.
	/// </summary>
	private void OnDamagePlayer(int skillID)
	{
		SkillConfigData metaData = SkillConfigDataManager.Instance.GetMetaData(skillID, 1);
		if (metaData == null) {
			Debug.LogError("Fail to Get MetaData : " + skillID);
			return;
		}
		if (base.LockedAttackNode == null) {
			base.LockedAttackNode = AttackNodeManager.Instance.GetNearestAttackNode(this);
		}
		if (base.LockedAttackNode == null) {
			Debug.LogError("Fail toFind Attack Node");
			return;
		}
		if (base.LockedAttackNode.mAttackNodeType == AttackNode.eAttackNodeType.FrontDoor) {
			Battle.OnAttackFixedDamage(this, Player.GetPlayer, GetMonsterAttack(), eBlindingNodeType.Chest, false, metaData.mHurtDelayTime);
		}
		else {
			Firearm_AI firearm_AI = base.LockedAttackNode.mTransform.GetComponentInChildren<Firearm_AI>();
			if (null != firearm_AI) {
				Battle.OnAttackFixedDamage(this, firearm_AI, GetMonsterAttack(), eBlindingNodeType.Chest, false, metaData.mHurtDelayTime);
			}
		}
		OnLockNode();
	}

	public float GetMonsterAttack()
	{
		// Attack minus the player's defence, floored at 1. Example: 10 * 1 - 12 * 1 = -2, which
		// becomes 1.
		return Mathf.Max(1f, mCreatureMetaData.mAttack * AttackRatio - Player.GetPlayer.mChariotMetaData.mDefense * Player.GetPlayer.DefenceRatio);
	}

	public float GetMonsterDefence()
	{
		return mCreatureMetaData.mAc * DefenceRatio;
	}

	private void OnSkillCost(int skill)
	{
	}

	private void OnSkillEffect(int skillID)
	{
		if (base.LockedAttackNode != null) {
			SkillConfigData metaData = SkillConfigDataManager.Instance.GetMetaData(skillID, 1);
			if (metaData == null) {
				Debug.LogError("Fail to Find Skill MetaData " + skillID);
			}
			else if (!string.IsNullOrEmpty(metaData.mAttackEffect)) {
				GameObject gameObject = GameObjectHelper.InstantiatePrefab(metaData.mAttackEffect);
				if (!(null == gameObject)) {
					GameObjectHelper.AddChild(Player.GetPlayer.transform, gameObject.transform, true, true);
					if (!(base.transform.localPosition.x < Player.GetPlayer.transform.localPosition.x)) {
						gameObject.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
					}
					gameObject.transform.position = GetAttackPos();
				}
			}
		}
	}

	private Vector3 GetAttackPos()
	{
		// With no locked node, the player's position is used. Otherwise it takes the node's x and
		// y at the monster's depth.
		if (base.LockedAttackNode == null) {
			return Player.GetPlayer.transform.position;
		}
		Vector3 position = base.LockedAttackNode.mTransform.position;
		return new Vector3(position.x, base.LockedAttackNode.mTransform.position.y, base.transform.position.z);
	}

	public override bool CanBeAttack()
	{
		// Attackable only when the flag is set and the monster is not dead.
		if (!mCanBeAttack) {
			return false;
		}
		if (base.Dead) {
			return false;
		}
		return true;
	}

	protected void UpdateSkillTime()
	{
		float deltaTime = Time.deltaTime;
		// Ends the skill on the frame its time would turn negative, for example 0.02 left with a
		// 0.033 delta. The reset to -1 then skips the subtraction.
		if (mSkillExpiredTime >= 0f && mSkillExpiredTime - deltaTime < 0f) {
			OnUsingSkillEnd();
		}
		if (mSkillExpiredTime >= 0f) {
			mSkillExpiredTime -= deltaTime;
		}
	}

	protected override void OnUsingSkillEnd()
	{
		// Frees the skill slot and returns an attacking monster to Stand, so CheckUseSkill or
		// CheckMonsterMoveState can act next tick.
		base.CurrentSkillID = -1;
		mSkillExpiredTime = -1f;
		ClearEffectObject();
		if (base.CreatureState == eCreatureState.Attack) {
			base.CreatureState = eCreatureState.Stand;
		}
	}

	public void ClearEffectObject()
	{
	}
}
