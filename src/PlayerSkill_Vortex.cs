/*
 * Pulls nearby living monsters toward the skill's position in repeated pulses, damages each one on
 * arrival, and at the end flings the ones still held downward and destroys itself. UpdateSkill
 * runs the timers, OnAttackEffect starts DOTween pulls tagged with this skill as their id, and
 * each pull's completion callback calls OnMoveEnd. mMovingList stops a second pull from starting
 * on a creature already in flight, while mCreatureList keeps every pulled creature not yet killed
 * for the final release.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class PlayerSkill_Vortex : IPlayerSkill
{
	private GameObject mObject;
	private float mTime;
	private float mRange;
	private float mFlySpeed;
	private float mDurationTime = 5f;
	private float mIntervalTime = 1f;

	private List<ICreature> mCreatureList = new List<ICreature> ();
	private List<ICreature> mMovingList = new List<ICreature> ();

	protected override void PrepareSkillData ()
	{
		gameObject.name = "Skill_" + mSkillID.ToString ();
		// Parameters 1 to 3 are read in order as range, pulse interval and fly speed, replacing
		// the field defaults.
		mDurationTime = mSkillConfigData.mSkillDuration;
		mRange = mSkillConfigData.mParameter_1;
		mIntervalTime = mSkillConfigData.mParameter_2;
		mFlySpeed = mSkillConfigData.mParameter_3;
		transform.position = PrepareBornPosition ();
	}

	protected override void PrepareSkillObject ()
	{
		mObject = GameObjectHelper.InstantiatePrefab (mSkillAppearanceData.mSkillAnimation_1);
		if (null != mObject) {
			GameObjectHelper.AddChild (this.transform, mObject.transform);
			AudioManager.PlaySound (mSkillAppearanceData.mSkillMusic_1);
		}
	}

	protected override void OnDamage ()
	{
	}

	protected override void OnSkillEnd ()
	{
		// Kills every pull tween whose id is this skill; killed tweens do not fire OnComplete, so
		// creatures still in flight skip OnMoveEnd and get no damage.
		DOTween.Kill (this);
		// 发送效果
		foreach (var creature in mCreatureList) {
			// 取消拖拽
			creature.OnCancleDrag ();
			creature.HitedFly (PlayerTouchHelper.CalcMoveSpeed (new Vector3 (0f, -1f, 0f)));
		}
		ClearSkillEffect ();

	}

	protected override void UpdateSkill ()
	{
		if (null == mTransform)
			return;

		// mTime counts toward the next pulse and is reset, while mDurationTime only counts down;
		// the end check runs only on a pulse, so the skill can outlast its duration by up to one
		// interval.
		mTime += Time.deltaTime;
		mDurationTime -= Time.deltaTime;
		if (mTime >= mIntervalTime) {
			OnAttackEffect ();
			mTime = 0f;
		}
	}

	private void OnAttackEffect ()
	{
		if (mDurationTime <= 0f) {
			OnSkillEnd ();
			return;
		}

		foreach (var creature in CreatureManager.Instance.CreatureMap) {
			if (null == creature.Value) {
				continue;
			}

			if (creature.Value.Camp != (int)ICreature.eCamp.Monster) {
				continue;
			}

			if (creature.Value.Dead) {
				continue;
			}

			if (creature.Value.CreatureState == IAnimation.eCreatureState.HitFall || creature.Value.CreatureState == IAnimation.eCreatureState.Pull) {
				continue;
			}

			var target = creature.Value.transform.localPosition;
			var pos = transform.localPosition;
			// Distance is measured in the XY plane only, so depth never affects range.
			target.z = 0;
			pos.z = 0;
			float distance = Vector3.Distance (pos, target);
			if (distance <= mRange && !mMovingList.Contains (creature.Value)) {
				// Pull time scales with distance so every creature travels at the same speed:
				// distance 3 with fly speed 6 gives 0.5 s.
				float useTime = distance / mFlySpeed;
				mMovingList.Add (creature.Value);
				creature.Value.transform.DOMove (new Vector3 (transform.position.x, transform.position.y, creature.Value.transform.position.z), useTime)
					.SetEase (Ease.OutQuad)
					.SetId (this)
					.OnComplete (() => {
						mMovingList.Remove (creature.Value);
						OnMoveEnd (creature.Value);
					});

				if (!mCreatureList.Contains (creature.Value)) {
					mCreatureList.Add (creature.Value);
				}
			}
		}
	}

	private void OnMoveEnd (ICreature creature)
	{
		Battle.OnAttackFixedDamage (Player.GetPlayer, creature, CalcSkillDamage (Player.GetPlayer, creature, mSkillConfigData.mSkillHurt), eBlindingNodeType.Chest, false, mSkillConfigData.mHurtDelayTime);
		if (mSkillConfigData.mDeath == SkillConfigData.eDeathState.Yes) {
			creature.HP = 0f;
		}
		// Dead creatures shrink to nothing over 0.5 s and leave the list, so OnSkillEnd does not
		// fling them.
		if (creature.HP <= 0f) {
			TweenScale tween = creature.gameObject.AddComponent<TweenScale> ();
			tween.from = Vector3.one;
			tween.to = Vector3.zero;
			tween.duration = 0.5f;
			tween.PlayForward ();

			if (mCreatureList.Contains (creature)) {
				mCreatureList.Remove (creature);
			}
		}

		AudioManager.PlaySound (creature.mMonsterAppearanceMetaData.mSkillHitSound);
		creature.Hited (ICreature.eHitDirect.Center);

		creature.HitedEffect (mSkillConfigData, Vector3.zero, eBlindingNodeType.Chest, false);
		creature.HitedBuffEffect (mSkillConfigData);
	}

	private Vector3 PrepareBornPosition ()
	{
		return new Vector3 (BattleScene.Instance.GetOffSetPos (GetBornPositionX (), 0f).x, 0, 0);
	}

	protected void ClearSkillEffect ()
	{
		GameObject.Destroy (mTransform.gameObject);
	}

	private void OnDestroy ()
	{
		mTime = 0f;
		mObject = null;
		mCreatureList = new List<ICreature> ();

	}
}
