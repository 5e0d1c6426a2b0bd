/*
 * Holds one row of the guide step table as public fields filled by GuideStepMetaDataManager.Init,
 * with two nested enums that the manager casts raw integer columns into.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuideStepMetaData
{
	public int mID;
	public int mNextID;
	public bool mIsPause;
	public int mWave;
	public eTriggerCondition mTriggerCondition;
	public float mTriggerConditionParam;
	public string mTipsContent;
	public bool mMaskFlag;
	public string mUIName;
	public List<int> mMaskSize;
	public List<int> mMask2Size;
	public List<int> mMask2Position;
	public string mUIEffect;
	public eCompleteCondition mCompleteCondition;

	[Serializable]
	public enum eTriggerCondition
	{
		/// <summary>
		/// Enum values start at 0, so a TriggerCondition column value of 0 maps to Auto and 4 to
		/// BattleResult.
		/// </summary>
		Auto,
		Monster,
		Virals,
		GetNewRole,
		BattleResult
	}

	[Serializable]
	public enum eCompleteCondition
	{
		Click,
		UIClick,
		SkillInCD,
		EquipRole,
		GunData,
		EquipSkill
	}
}
