/*
 * Drops one object onto the battlefield and damages monsters where it lands. PrepareSkillObject
 * places it at local y 15 above a born x, which is either a chosen point or the nearest monster's
 * x. PlayerFlying then moves it with vertical velocity mParameter_1 until it reaches just above
 * the bottom node, calling back into OnAttackEffect. When mParameter_1 is -1 the object stays put,
 * and OnAttackEffect is scheduled after mParameter_5 seconds instead. The impact spawns an
 * explosion, hits attackable AI monsters within mParameter_2 in x, and schedules OnSkillEnd three
 * seconds later.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerSkill_FallItem : IPlayerSkill
{
	public enum eFallType
	{
		EvenlyVelocity = 0,
		GravityVelocity,
	}

	public enum eSkillAttackType
	{
		ChoosePoint = 1,
		ChooseTarget,
	}

	private GameObject mObject;
	private eSkillAttackType mSkillAttackType = eSkillAttackType.ChooseTarget;
	private float mSpeedY;
	private eFallType mFallType;
	private ICreature mNearestMonster;
	/// <summary>
	/// False only in stationary mode, where the dropped object stays visible after impact until the
	/// skill object is destroyed.
	/// </summary>
	private bool nIsRemoveObject=true ;

	protected override void		PrepareSkillData()
	{
		mSkillAttackType = (eSkillAttackType)mSkillConfigData.mSkillClass;
		mFallType = eFallType.GravityVelocity;
		mSpeedY = mSkillConfigData.mParameter_1;

		gameObject.name = "Skill_" + mSkillID;
	}

	protected override void		PrepareSkillObject()
	{
		mObject = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_1);

		if (null != mObject)
		{
			GameObjectHelper.AddChild(this.gameObject.transform, mObject.transform);

			AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_1);
		}
		else
		{
			return;
		}

		mObject.transform.position = PrepareBornPosition();
		// The world position sets x first; then the local y is forced to 15 and z is copied from
		// the skill root's local z.
		mObject.transform.localPosition = new Vector3(mObject.transform.localPosition.x, 15, gameObject.transform.localPosition.z);

		if (mSpeedY == -1)
		{
			nIsRemoveObject = false ;
			ScheduleHelper.ScheduleOnlyOperation(this, "OnAttackEffect", mSkillConfigData.mParameter_5);
		}
		else
		{
			PlayerFlying fly = GameObjectHelper.MakeComponentOnObject<PlayerFlying>(mObject);

			if (null != fly)
			{
				fly.Move(
					new Vector2(0f, mSpeedY),
					AttackCallBack,
					BattleSceneNodeManager.Instance.mMinYNode.localPosition.y + 0.9f,
					false, mFallType != eFallType.GravityVelocity);	
			}
		}
	}

	protected override void		OnDamage()
	{
	}

	protected override void		OnSkillEnd()
	{
        mFallType = eFallType.EvenlyVelocity;

		ClearSkillEffect();
	}

	void OnDestroy()
	{
		mObject = null;
		mNearestMonster = null;
	}

    protected override void UpdateSkill()
    {
        if (null == mTransform)
            return;
    }

	void AttackCallBack(Vector3 vec)
	{
		OnAttackEffect();
	}

    void OnAttackEffect()
    {
        if (null == mObject)
            return ;
		
		GameObject go = GameObjectHelper.InstantiatePrefab(mSkillAppearanceData.mSkillAnimation_2);
		if (null != go)
		{
			GameObjectHelper.AddChild(mTransform, go.transform, false, false);
			go.transform.localPosition = new Vector3(mObject.transform.localPosition.x, 0, 0);
		
			AudioManager.PlaySound(mSkillAppearanceData.mSkillMusic_2);
		}

		foreach (KeyValuePair<int, ICreature> kp in CreatureManager.Instance.CreatureMap)
		{
			if (null == kp.Value)
				continue;
			
			if (kp.Value.Camp != CampManager.CAMP_MONSTER_WITH_AI)
				continue;
			
			if (!kp.Value.CanBeAttack())
				continue;
			
			if (kp.Value.CreatureState == IAnimation.eCreatureState.HitFall || kp.Value.CreatureState == IAnimation.eCreatureState.Pull)
				continue;

			Vector3 pos = mObject.transform.localPosition;

			float dis = Mathf.Abs(pos.x - kp.Value.transform.localPosition.x);
			// Only horizontal distance from the object's x counts, within mParameter_2.
			if (dis <= mSkillConfigData.mParameter_2)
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

		if (nIsRemoveObject)
		{
			Destroy(mObject);
		}

		// Three seconds after impact, OnSkillEnd destroys mTransform's object together with its
		// children, including the explosion.
		ScheduleHelper.ScheduleOperation(this, "OnSkillEnd", 3.0f);
    }

    protected void ClearSkillEffect()
    {
        Destroy(mTransform.gameObject);
    }

	Vector3 PrepareBornPosition()
	{
		// This fallback is kept when no living monster is found or the nearest one's x lies
		// outside the battle borders, so the drop spawns at that x.
		Vector3 pos = new Vector3(-100f, -100f, 0f);

		if (mSkillAttackType == eSkillAttackType.ChoosePoint)
		{
			pos = BattleScene.Instance.GetOffSetPos(GetBornPositionX(), 0) ;
		}
		else if (mSkillAttackType == eSkillAttackType.ChooseTarget)
		{
			mNearestMonster = GetNearestMonster();

            if (null == mNearestMonster)
            {
                return pos;
            }

			Vector3 mon = mNearestMonster.transform.position;
			// The monster's x must lie between the left-bottom and right-top border x values,
			// inclusive, or the fallback stays.
			if (!(mon.x < BattleSceneNodeManager.Instance.mLeftBottomBorder.position.x || mon.x > BattleSceneNodeManager.Instance.mRightTopBorder.position.x))
            {
				pos = new Vector3(mNearestMonster.transform.position.x, 0f, 0f);
            }
		}

		return pos;
	}

	/// <summary>
	/// Returns the living AI monster closest in x to the player, skipping missing entries. The
	/// first candidate always wins against the 1000 placeholder. Later candidates replace it when
	/// their distance is no greater, so ties go to the later entry: with the player at x 0 and
	/// monsters at 5, -3 and 3, the picks are 5, then -3, then 3.
	/// </summary>
	ICreature GetNearestMonster()
	{
		ICreature mon = null;

		if (null == CreatureManager.Instance)
			return null;

		if (CreatureManager.Instance.CreatureMap.Count <= 0)
			return null;

		foreach (KeyValuePair<int, ICreature> kp in CreatureManager.Instance.CreatureMap)
		{
			if (!kp.Value)
				continue;
			
			if (kp.Value.Camp != CampManager.CAMP_MONSTER_WITH_AI)
				continue;
			
			if (kp.Value.Dead)
				continue;
			
			float disPrev = 0f;

			if (null == mon)
            {
                disPrev = 1000f;
            }
            else
            {
				Vector3 prevPos = mon.transform.localPosition;

				disPrev = Mathf.Abs(prevPos.x - Player.GetPlayer.transform.localPosition.x);
            }

			Vector3 nextPos = kp.Value.transform.localPosition;

			float disNext = Mathf.Abs(nextPos.x - Player.GetPlayer.transform.localPosition.x);
			if (disPrev >= disNext || null == mon)
			{
				if (kp.Value.Camp != CampManager.CAMP_LOCALPLAYER)
					mon = kp.Value;
			}
		}
		return mon;
	}
}
