/// <summary>
/// 技能解锁等级
/// </summary>
public class SkillDeblockingData {
    /// <summary>
    /// Plain field holder; fields stay at their defaults until assigned.
    /// </summary>
    public int mID;
    public int mLevel;
    public eMoneyType mMoneyType;
    public int mMoney;
}
