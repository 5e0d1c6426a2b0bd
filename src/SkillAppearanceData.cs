/// <summary>
/// 技能
/// </summary>
public class SkillAppearanceData {
    public int mSkillID;
    /// <summary>
    /// Holds localized text after load, not the key read from the table.
    /// </summary>
    public string mSkillName;
    public int mSkillLevel;
    /// <summary>
    /// Also passed through localization on load, so it stores whatever that lookup returns.
    /// </summary>
    public string mSkillIcon;
    public string mSkillAnimation_1;
    public string mSkillMusic_1;
    public string mSkillAnimation_2;
    public string mSkillMusic_2;
    public string mSkillAnimation_3;
    public string mSkillMusic_3;
    public string mSkillAnimation_4;
    public string mSkillMusic_4;
    public string mHitted;
    /// <summary>
    /// Filled from the SkillTipsID column and then localized on load.
    /// </summary>
    public string mDescription;
    public string mAppearEffect;
    public string mDisappearEffect;
}
