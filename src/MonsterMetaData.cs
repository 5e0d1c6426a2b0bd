/// <summary>
/// Holds one row of the monster table, filled by MonsterMetaDataManager.Init. The four enums carry
/// the table's own integer codes, which is why eMonsterType jumps from 1 to 5 to 99. The manager
/// casts raw integers to them without checking, so a code outside the named members can still
/// appear in a field.
/// </summary>
public class MonsterMetaData
{
    public enum eBirthType
    {
        FromTheGround = 1,
        FromTheAir = 2,
    }

    public enum eMonsterType
    {
        Normal = 1,
        Boss = 5,
        TutorialMonster = 99,
    }

    public enum eMoveType
    {
        Walk = 1,
        Jump = 2,
        Fly = 3,
    }

    public enum eZombieType
    {
        Fly = 1,
        Paratrooper = 2,
        Land = 3,
    }

    public int mID;
    public string mName;
    public int mLevel;
    public eMonsterType mMonsterType;
    public eBirthType mBirthType;
    public eMoveType mMoveType;
    public int mSex;
    public float mHP;
    public float mAttack;
    public float mAc;
    public float mAttackSpeed;
    public float mMoveSpeed;
    public int mSkillID;
    public float mSkillValue;
    public bool mCanSnapeBack;
    public bool mCanDown;
    public bool mCanRepel;
    public bool mCanHitAttack;
    public bool mCanHaul;
    public float mGuardRange;
    public float mHardStraightTime;
    public int mPictureID;
    public int mAIID;
    public int mNormalAttackID;
    public float mViral;
    public eZombieType mZombieType;
    public float mSinkingSpeed;
    public string mChangePicture;
    public int mSmallVirus;
    public int mBigVirus;
    public float mVirusRate;
}
