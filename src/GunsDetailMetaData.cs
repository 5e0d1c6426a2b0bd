/// <summary>
/// Holds one row of the guns detail table for a gun ID at one level. The level-specific stats are
/// read from the detail table. GunsDetailMetaDataManager.Init copies the remaining fields from the
/// matching GunsMetaData row, and mEquipType starts as Lock.
/// </summary>
public class GunsDetailMetaData
{
	public int mID;
	public int mLevel;
	public int mPrice;
	public int mAttack;
	public int mBulletNum;
	public float mReloadTime;
	public float mAttackDistance;
	public float mAttackRange;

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
	public eGunEquipType mEquipType = eGunEquipType.Lock;
}
