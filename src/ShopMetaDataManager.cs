/*
 * Loads the ShopMetaData table into a dictionary keyed by row ID and answers lookups by row ID or
 * by item ID through a shared static instance. Init clears the map, reads each row, localizes Name
 * and Description, and converts the Type, SubType and MoneyType integers to enums. It also picks
 * one price per row for the configured language. A failed read or a repeated ID stops the load and
 * returns false, keeping the rows already added.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShopMetaDataManager {
    private const string META_DATA_FILE = "MetaData/ShopMetaData";
    /// <summary>
    /// Keyed by the ID column, with one row per ID.
    /// </summary>
    private Dictionary<int, ShopMetaData> mMetaDataMap = new Dictionary<int, ShopMetaData>();

    public ShopMetaDataManager() { }

    private static ShopMetaDataManager mInstance = new ShopMetaDataManager();

    public Dictionary<int, ShopMetaData> MetaDataMap {
        get { return mMetaDataMap; }
    }

    public static ShopMetaDataManager Instance {
        get {return mInstance;}
    }

    public void Clear() {
        mMetaDataMap.Clear();
    }

    /// <summary>
    /// Null when the ID is absent, including before Init has run.
    /// </summary>
    public ShopMetaData GetMetaData(int id) {
        if (!mMetaDataMap.ContainsKey(id)) {
            return null;
        }
        return mMetaDataMap[id];
    }

    public bool Init() {
        Clear();

        TabTableReader reader = new TabTableReader();
        if (!reader.LoadFromFile(META_DATA_FILE)) {
            return false;
        }

        int nLineCount = reader.GetLineCount();
        if (nLineCount < 1) {
            Debug.LogError("No line loaded from level meta data file:" + META_DATA_FILE);
            return false;
        }

        for (int index = 0; index < nLineCount; ++index) {
            ShopMetaData data = new ShopMetaData();

            if (!reader.getValue("ID", index, out data.mID)) {
                return false;
            }

            if (!reader.getValue("ItemID", index, out data.mItemID)) {
                return false;
            }

            if (!reader.getValue("Name", index, out data.mName)) {
                return false;
            }

            data.mName = LocalizationHelper.GetValue(data.mName);

            // Type, SubType and MoneyType are read into locals and cast because the fields are
            // enums. The casts do not check range, so a number with no named member is stored
            // unchanged.
            int iType = 0;
            if (!reader.getValue("Type", index, out iType)) {
                return false;
            }
            data.mType = (eGoodsType)iType;

            int iShopType = 0;
            if (!reader.getValue("SubType", index, out iShopType)) {
                return false;
            }
            data.mSubType = (ShopMetaData.eShopType)iShopType;

            if (!reader.getValue("Description", index, out data.mDescription)) {
                return false;
            }

            data.mDescription = LocalizationHelper.GetValue(data.mDescription);

            int iMoneyType = 0;
            if (!reader.getValue("MoneyType", index, out iMoneyType)) {
                return false;
            }
            data.mMoneyType = (eMoneyType)iMoneyType;

            if (!reader.getValue("PriceCN", index, out data.mPriceCN)) {
                return false;
            }

            if (!reader.getValue("PriceRU", index, out data.mPriceRU)) {
                return false;
            }

            if (!reader.getValue("PriceEN", index, out data.mPriceEN)) {
                return false;
            }

            if (!reader.getValue("PriceKO", index, out data.mPriceKO)) {
                return false;
            }

            // The price is chosen once, at load. With LANGUAGE set to RU, mPrice takes mPriceRU,
            // and any language without a case falls back to the CN price. A later language change
            // leaves mPrice as it was until Init runs again.
            switch (GameConfig.LANGUAGE) {
                case eLanguageType.CN:
                    data.mPrice = data.mPriceCN;
                    break;
                case eLanguageType.RU:
                    data.mPrice = data.mPriceRU;
                    break;
                case eLanguageType.EN:
                    data.mPrice = data.mPriceEN;
                    break;
                case eLanguageType.KOR:
                    data.mPrice = data.mPriceKO;
                    break;
                default:
                    data.mPrice = data.mPriceCN;
                    break;
            }

            if (!reader.getValue("Icon", index, out data.mIcon)) {
                return false;
            }

            if (!reader.getValue("BaseNumber", index, out data.mNumber)) {
                return false;
            }

            // Checked only after the row is fully read; the second row carrying a repeated ID
            // makes Init return false.
            if (mMetaDataMap.ContainsKey(data.mID)) {
                Debug.LogError("meta data exist the same id :" + data.mID);
                return false;
            }

            mMetaDataMap.Add(data.mID, data);
        }

        Dump();
        return true;
    }

    private int Count {
        get { return mMetaDataMap.Count; }
    }

    private void Dump() {
        Debug.Log("BuffConfigMetaData::Dump()");
        Debug.Log(string.Format("{0} BuffConfig meta data has been loaded:", Count));
    }

    //获取原商店卡牌ID
    public ShopMetaData GetShopDataByOriginID(int id) {
        // Scans every row in turn and returns the first whose mItemID matches. Dictionary
        // enumeration order is not defined, so if several rows share an item ID, which one comes
        // back is not fixed. Returns null when none match.
        foreach ( var item in mMetaDataMap ) {
            if (item.Value.mItemID == id)
                return item.Value;
        }

        return null;
    }
}
