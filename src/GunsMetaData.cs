/*
 * Holds one row of the base gun table, filled by GunsMetaDataManager.Init; mName holds localized
 * text, and every field is copied into each level's GunsDetailMetaData.
 */
using UnityEngine;

public class GunsMetaData
{
	public int mID;
	public string mName;
	public int mMarineID;
	public eMoneyType mMoneyType;
	public eShootType mShootType;
	public float mIntervalTime;
	public int mGunSkillID;
	public int mStrengthenSkillID;
	public string mIcon;
	public string mModelPath;
	public string mStrengthenModelPath;
	public string mSignModelPath;
	public string mGunsEffect;
	public string mHitEffect;
	public string mBallisticEffect;
	public string mExtraEffect;
	public int mUnlockCondition_ID;
	public int mUnlockCondition_Level;
}
