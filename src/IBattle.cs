/*
 * Builds SkillDamage records and passes them to a creature's OnDamage. OnAttackFixedDamage delays
 * the hit through a coroutine, and OnAttackFixedProportion hits at once for a fraction of the
 * target's max HP. The two-argument OnAttack hits every eligible AI monster for its full max HP
 * and counts the hits that land.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carries the source, target and amount of one hit. The helpers below fill in only the source,
/// target and value.
/// </summary>
public class SkillDamage
{
	public enum eDamageType
	{
		Damage_HP,
		Damage_MP
	}

	public ICreature mSrc;

	public ICreature mDst;

	public float mDamageValue;

	public float mIntensity;

	public float mHitRecoverTime;

	public float mOffTime;

	public eDamageType mDamageType;

	public bool mHitFlag;

	public string mTargetEffect = string.Empty;

	public int mCrackFlag = -1;
}
public class Battle
{
	public static void OnAttackFixedDamage(ICreature src, ICreature dst, float damageValue, eBlindingNodeType blindType = eBlindingNodeType.Chest, bool isSplash = false, float delayTime = 0f)
	{
		CoroutineManager.DoCoroutine(OnAttackDamage(src, dst, damageValue, blindType, isSplash, delayTime));
	}

	private static IEnumerator OnAttackDamage(ICreature src, ICreature dst, float damageValue, eBlindingNodeType blindType = eBlindingNodeType.Chest, bool isSplash = false, float delayTime = 0f)
	{
		SkillDamage damage = new SkillDamage();
		damage.mSrc = src;
		damage.mDst = dst;
		damage.mDamageValue = damageValue;
		yield return new WaitForSeconds(delayTime);
		dst.OnDamage(damage);
	}

	public static void OnAttackFixedProportion(ICreature src, ICreature dst, float proportion)
	{
		SkillDamage skillDamage = new SkillDamage();
		skillDamage.mSrc = src;
		skillDamage.mDst = dst;
		// Damage scales with the target's max HP: a proportion of 0.25 on a 400 HP target deals
		// 100.
		skillDamage.mDamageValue = dst.MaxHP * proportion;
		dst.OnDamage(skillDamage);
	}

	public static int OnAttack(ICreature src, int skillID)
	{
		Dictionary<int, ICreature> creatureMap = CreatureManager.Instance.CreatureMap;
		int num = 0;
		if (creatureMap.Count == 0)
		{
			return num;
		}
		foreach (KeyValuePair<int, ICreature> item in creatureMap)
		{
			// Only living AI monsters that are not in the HitFall or Pull state are hit.
			if (item.Value.Camp != CampManager.CAMP_MONSTER_WITH_AI)
			{
				continue;
			}
			if (item.Value.Dead)
			{
				continue;
			}
			if (item.Value.CreatureState == IAnimation.eCreatureState.HitFall || item.Value.CreatureState == IAnimation.eCreatureState.Pull)
			{
				continue;
			}
			SkillDamage skillDamage = new SkillDamage();
			skillDamage.mSrc = src;
			skillDamage.mDst = item.Value;
			// Damage equals the target's max HP. The count grows only when OnDamage returns true.
			skillDamage.mDamageValue = item.Value.MaxHP;
			if (item.Value.OnDamage(skillDamage))
			{
				num++;
			}
		}
		return num;
	}

	public static int OnAttack(ICreature src, int skillID, int damageID)
	{
		// Returns -1 for every input.
		return -1;
	}
}
