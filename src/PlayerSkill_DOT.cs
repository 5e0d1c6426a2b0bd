/*
 * Applies a stationary area effect. PrepareSkillObject spawns the main effect and schedules
 * OnScreenEffect, which adds a second effect under the UI camera after mSecAnimTime seconds. While
 * the duration lasts, UpdateSkill fires OnAttackEffect every mIntervalTime seconds. Each firing
 * damages every living, non-boss AI monster that is not in HitFall or Pull and whose x is within
 * mRange of mTargetPos.x. When the duration runs out, the skill object and the screen effect are
 * destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerSkill_DOT : IPlayerSkill
{
	public enum eDOTSkillType
	{
		SnowStorm = 1
	}
		
	private GameObject mObject;
	private GameObject mSecObj;
	private Vector3 mTargetPos;
	private float mSecAnimTime;
	private float mDurationTime;
	private float mIntervalTime;
	private float mRange;
	private float mTime;

	protected override void		PrepareSkillData()
	{
		gameObject.name = "Skill_" + mSkillID;
		mDurationTime = mSkillConfigData.mSkillDuration;
		mRange = mSkillConfigData.mParameter_1;
		mIntervalTime = mSkillConfigData.mParameter_2;
		mSecAnimTime = mSkillConfigData.mParameter_4;
		// The target x comes from mParameter_3 through GetOffSetPos, with y fixed at 0.
		mTargetPos = BattleScene.Instance.GetOffSetPos(mSkillConfigData.mParameter_3, 0f);
	}

	protected override void		PrepareSkillObject()
	{
		mObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_1);
		Invoke("OnScreenEffect", mSecAnimTime);

		if (null != mObject)
		{
			GameObjectHelper.AddChild(gameObject.transform, mObject.transform);

			AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);
		}
	}

	protected override void		OnDamage()
	{
	}

	protected override void		OnSkillEnd()
	{
		ClearSkillEffect();
	}

	protected override void		UpdateSkill()
	{
		if (null == mTransform)
			return;

		mTime += Time.deltaTime;
		mDurationTime -= Time.deltaTime;

		// The duration check runs first, so no damage tick happens on the frame the time runs out.
		if (mDurationTime <= 0f)
		{
			OnSkillEnd();
			return ;
		}

		if (mTime >= mIntervalTime)
		{
			OnAttackEffect();
			// Resetting to zero drops any overshoot: with a 1 s interval and a tick at 1.02 s, the
			// next tick needs another full second.
			mTime = 0f;
		}
	}

	void OnAttackEffect()
	{
		// No damage is dealt if the main effect failed to load.
		if (null == mObject)
			return ;
		
		foreach (KeyValuePair<int, ICreature> kp in CreatureManager.Instance.CreatureMap)
		{
			if (null == kp.Value)
				continue;

			if (kp.Value.Camp != CampManager.CAMP_MONSTER_WITH_AI)
				continue;

			if (kp.Value.Dead)
				continue;
			
			if (kp.Value.CreatureState == IAnimation.eCreatureState.HitFall || kp.Value.CreatureState == IAnimation.eCreatureState.Pull)
				continue;

			if (kp.Value.mCreatureMetaData.mMonsterType == MonsterMetaData.eMonsterType.Boss)
				continue;

			// Only horizontal distance counts: a target x of 2 and a range of 1.5 hit a monster at
			// x 3.2 (distance 1.2) at any height.
			float dis = Mathf.Abs(mTargetPos.x - kp.Value.transform.localPosition.x);

			if (dis <= mRange)
			{
				Battle.OnAttackFixedDamage(
					Player.GetPlayer,
					kp.Value,
					CalcSkillDamage(Player.GetPlayer, kp.Value, mSkillConfigData.mSkillHurt),
					eBlindingNodeType.Chest,
					false, mSkillConfigData.mHurtDelayTime);

				AudioManager.PlaySound(kp.Value.mMonsterAppearanceMetaData.mSkillHitSound);

				kp.Value.HitedEffect(
					mSkillConfigData,
					Vector3.zero,
					eBlindingNodeType.Chest,
					false);

				kp.Value.HitedBuffEffect(mSkillConfigData);
			}
		}
	}

	void OnScreenEffect()
	{
		mSecObj = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_2);

		if (null != mSecObj)
		{
			GameObjectHelper.AddChild(GlobalUIManager.Instance.GetUICamera().transform, mSecObj.transform);
			
			AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_2);
		}
	}

	Vector3 PrepareBornPosition()
	{
		Vector2 v2 = BattleScene.Instance.GetOffSetPos(mSkillConfigData.mParameter_1, 0);
		return new Vector3(v2.x, v2.y, 0f);
	}

	protected void ClearSkillEffect()
	{
		Destroy(mTransform.gameObject);
		Destroy(mSecObj);
	}	

	void OnDestroy()
	{
		mObject = null;
		mSecObj = null;
	}
}
