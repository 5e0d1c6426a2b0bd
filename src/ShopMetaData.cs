/// <summary>
/// Holds one row of the shop table. mPrice is not read from a column of its own; at load it is
/// copied from the regional price that matches the configured language.
/// </summary>
public class ShopMetaData {
    public enum eShopType {
        Jewel = 0,
        Glod = 1,
        Prop = 2,
        Role = 3
    }

    public int mID;
    public int mItemID;
    public string mName;
    public eGoodsType mType;
    public eShopType mSubType;
    public string mDescription;
    public eMoneyType mMoneyType;
    public float mPrice;
    public float mPriceCN;
    public float mPriceRU;
    public float mPriceEN;
    public float mPriceKO;
    public string mIcon;
    public int mNumber;
}
