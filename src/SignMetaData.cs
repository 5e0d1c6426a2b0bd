/// <summary>
/// Holds one row of the SignMetaData table, keyed by mID; mType is cast directly from the
/// RewardType integer column.
/// </summary>
public class SignMetaData {
    public enum eRewardType {
        None = -1,
        Jewel = 0,  // 钻石
        Gold = 1,   // 金币
        Item = 2,   // 物品
    }

    public int mID;
    public int mMonth;
    public int mDay;
    public eRewardType mType;
    public int mParam;
    public int mNum;
    public int mVipLevel;
    public int mMultiple;
}
