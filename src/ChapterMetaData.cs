/// <summary>
/// Holds one chapter row: ordering, localized name and tips, art assets and unlock requirements.
/// </summary>
public class ChapterMetaData
{
    public int mID;
    public int mOrderID;
    public string mName;
    public string mIcon;
    public string mBackground;
    public int mLastChapterID;
    public int mOpenedCondition;
    public string mOpenedParam;
    public string mTips;
}
