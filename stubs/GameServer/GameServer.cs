// Stand-in for the game server's logic: one in-memory player record, created by Regist and checked by
// Login, answering every ActionType of src/ActionType.cs with the fields, in the order, that the matching
// Message_*.cs DecodePackage reads. Plain answers from the record, changed only where the request says so.
// A refused request answers its non-zero result code with the record's unchanged values. Before the
// first Regist only Regist and Login are answered (the rest get HTTP 401); an unknown action gets 404.
//
// Ids it hands out (the metadata tables must agree):
//   levels (checkpoint / scene ids, 60000001 up): those the client reports; daily days 1..3 play levels
//   60000001..60000003
//   items (goods) 1 and 2; guns 1..4 (gun 1 owned at start), each for one marine (GunsMetaData MarineID),
//   levels 1..3 (GunsDetailMetaData, GameConfig MAX_GUNS_LEVEL); marines 100001..100003 with their
//   default guns 1..3 (MarineMetaData; 100001 is the first soldier, fixed in src/PlayerData.cs)
//   skills 1..4 (skill 1 owned at start; 4 skill slots, GameConfig MAX_MY_SKILL_COUNT = 4,
//   Default_Skill_ID = 1), levels 1..3 (SkillConfig, MAX_SKILL_LEVEL); shop templates 1..7 (the rows of
//   ShopMetaData, below); mails from 1 up; equips wall 1 and door 2 (AssemblyConfiguration ID), levels 1..5
//   (GameConfig MAX_EQUIP_LEVEL); mail templates: EmailMetaData row 3
//   gold and diamond as goods: 81100301 and 81100401 (fixed in src/PlayerData.cs AddGoodsNum)
// A new player: 1000 gold, 100 diamonds, 30 power, items 1 and 2 x3, gun 1 and skill 1 at level 1, one
//   skill slot, chariot level 1, wall and door at level 1, guide step 0, daily day 1 with 1 try, a welcome
//   mail with its own text and 100 gold, and a mail of template 3 (no own text) with 10 diamonds.
// Result codes: 201001 wrong passport or password, 200501 too little gold, 200502 too few diamonds,
//   201105 too little power, 1 anything else refused (unknown id, nothing left, a receipt for no product).
// Prices and rewards (the tables' SceneMetaData CostEnergy/Exp, ChariotMetaData Experience, GunsDetailMetaData
// LevelCoin, SkillConfig cost, SkillDeblocking, AssemblyConfiguration, PhysicalMetaData, CombatItemMetaData
// CostNumber, ShopMetaData, SceneMetaData AwardId and LootTableMetaData must agree):
//   a battle 5 power; a win 80 + 20 x (level % 100) gold (the loot of the scene's AwardId, twice with IsDoubleReward) and 40 + 10 x (level % 100) chariot exp (the scene's Exp); chariot
//   level L needs 100 x 2^(L-1) exp; gun level-up 100 gold x the new level; skill level-up 200 gold x
//   (new level - 1); wall or door level-up 100 gold x the new level (every row's ConsumptionType is
//   gold); skill slot 2, 3, 4: 500 gold, 50 diamonds, 100 diamonds; 30 power for 10 + 5 x the
//   purchases before diamonds; power comes back 1 each 300 s up to 30 (PhysicalMetaData; the interval runs
//   while power is below 30, PassSecond is the seconds into it); buy-and-use item 1 or 2 (shop entries 3
//   and 4): 100 or 150 gold; the first ad view 10 diamonds; shop goods at the row's PriceCN in its MoneyType for BaseNumber of its
//   ItemID. A gun level past 3, a skill level past 3, a wall or door level past 5, a gun on another
//   marine's hand, or a gun or marine bought twice is refused.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Scut;

sealed class GameServer
{
    const int GOLD_GOODS = 81100301;
    const int DIAMOND_GOODS = 81100401;
    const int ITEM_TYPE_GOLD = 0;            // eItemType.GOLD
    const int ITEM_TYPE_DIAMOND = 1;         // eItemType.DIAMOND
    const int ITEM_TYPE_ITEM = 2;            // eItemType.ITEM
    const int ITEM_TYPE_GUN = 3;             // eItemType.GUN
    const int ITEM_TYPE_MARINE = 4;          // eItemType.MARINE
    const int SKILL_SLOTS = 4;
    const int MAX_GUN_LEVEL = 3;
    const int MAX_SKILL_LEVEL = 3;
    const int MAX_EQUIP_LEVEL = 5;
    const int MAX_POWER = 30;                // PhysicalMetaData PhysicalMaxLimit
    const int POWER_INTERVAL = 300;          // RecoveryIntervalTime, seconds
    const int POWER_PER_INTERVAL = 1;        // RecoveryIntervalNumber

    sealed class Mail
    {
        public long mID;
        public double mCreateTime;
        public byte mIsAttach;               // 1 has attachments, 2 taken
        public byte mTemplateID;             // EmailMetaData row, 0 when the mail has its own text
        public string mSender = string.Empty, mTitle = string.Empty, mContent = string.Empty;
        public Dictionary<int, int> mItems = new Dictionary<int, int>();
    }

    sealed class ShopGoods
    {
        public int mTemplateID;
        public int mType;                    // eGoodsType: 1 Shop, 2 Prop, 3 Gun (the row's Type)
        public string mProductID;
        public int mMoneyType;               // eMoneyType: 1 Coin, 2 Jewel, 3 RMB (in-app purchase only)
        public double mCost;
        public int mGoodsID;                 // the row's ItemID
        public int mItemType;                // eItemType of what it gives
        public int mReward;
    }

    sealed class Player
    {
        public string mPassport, mPassword, mUserID, mSessionID = string.Empty, mNickName;
        public int mGold = 1000, mDiamond = 100, mPower = 30, mPowCountForBuy, mCurrTasksID, mAdvertViewCount;
        public int mSkillUnlockNum = 1, mTankLevel = 1, mTankExp, mDailyCurrentID = 1, mDailyTryCount = 1;
        public DateTime mPowerTime = DateTime.UtcNow;                                          // start of the running interval
        public Dictionary<int, int> mStars = new Dictionary<int, int>();                      // level -> stars
        public Dictionary<int, int> mItems = new Dictionary<int, int> { { 1, 3 }, { 2, 3 } };  // item -> count
        public Dictionary<int, int> mGuns = new Dictionary<int, int> { { 1, 1 } };             // gun -> level
        public Dictionary<int, int> mMarines = new Dictionary<int, int> { { 100001, 1 } };     // marine -> gun
        public Dictionary<int, int> mSkills = new Dictionary<int, int> { { 1, 1 } };           // skill -> level
        public Dictionary<int, int> mEquips = new Dictionary<int, int> { { 1, 1 }, { 2, 1 } };   // equip type -> level
        public HashSet<string> mUsedGiftCodes = new HashSet<string>();
        public List<Mail> mMails = new List<Mail>();
    }

    static readonly ShopGoods[] sShop =
    {
        new ShopGoods { mTemplateID = 1, mType = 1, mProductID = "diamond_60", mMoneyType = 3, mCost = 0.99, mGoodsID = DIAMOND_GOODS, mItemType = ITEM_TYPE_DIAMOND, mReward = 60 },
        new ShopGoods { mTemplateID = 2, mType = 1, mProductID = string.Empty, mMoneyType = 2, mCost = 10, mGoodsID = GOLD_GOODS, mItemType = ITEM_TYPE_GOLD, mReward = 1000 },
        new ShopGoods { mTemplateID = 3, mType = 2, mProductID = string.Empty, mMoneyType = 1, mCost = 100, mGoodsID = 1, mItemType = ITEM_TYPE_ITEM, mReward = 1 },
        new ShopGoods { mTemplateID = 4, mType = 2, mProductID = string.Empty, mMoneyType = 1, mCost = 150, mGoodsID = 2, mItemType = ITEM_TYPE_ITEM, mReward = 1 },
        new ShopGoods { mTemplateID = 5, mType = 1, mProductID = string.Empty, mMoneyType = 2, mCost = 100, mGoodsID = 100002, mItemType = ITEM_TYPE_MARINE, mReward = 1 },
        new ShopGoods { mTemplateID = 6, mType = 1, mProductID = string.Empty, mMoneyType = 2, mCost = 200, mGoodsID = 100003, mItemType = ITEM_TYPE_MARINE, mReward = 1 },
        new ShopGoods { mTemplateID = 7, mType = 3, mProductID = string.Empty, mMoneyType = 1, mCost = 500, mGoodsID = 4, mItemType = ITEM_TYPE_GUN, mReward = 1 },
    };
    // Gun -> the marine that carries it (GunsMetaData MarineID); marine -> its default gun (MarineMetaData).
    static readonly Dictionary<int, int> sGunMarines = new Dictionary<int, int> { { 1, 100001 }, { 2, 100002 }, { 3, 100003 }, { 4, 100001 } };
    static readonly Dictionary<int, int> sMarineGuns = new Dictionary<int, int> { { 100001, 1 }, { 100002, 2 }, { 100003, 3 } };
    // Skill slot count after an unlock -> money type and price.
    static readonly int[] sSlotMoneyType = { 0, 0, 1, 2, 2 };
    static readonly int[] sSlotPrice = { 0, 0, 500, 50, 100 };
    // Shop entry of a combat item (ShopMetaData ID, which Message_BuyUseItem sends) -> gold price of buy-and-use.
    static readonly Dictionary<int, int> sItemPrices = new Dictionary<int, int> { { 3, 100 }, { 4, 150 } };
    // Gift code -> goods it gives; each code once per player.
    static readonly Dictionary<string, Dictionary<int, int>> sGiftCodes = new Dictionary<string, Dictionary<int, int>>
    {
        { "GIFT", new Dictionary<int, int> { { GOLD_GOODS, 100 }, { 1, 1 } } },
    };

    Player mPlayer;
    int mRegistCount;
    int mPassSecond;
    readonly Random mRandom = new Random();

    /// <summary>The reply to one request body; status is the HTTP status.</summary>
    public byte[] Handle(byte[] body, out int status)
    {
        WireReader reader = new WireReader(body);
        int action = reader.ReadInt32();
        Dictionary<string, object> request = new Dictionary<string, object>();
        while (!reader.AtEnd)
        {
            string key = reader.ReadString();
            request[key] = reader.ReadValue();
        }
        Console.WriteLine("Action " + action + " " + string.Join(" ", request.Select(p => p.Key + "=" + p.Value)));

        WireWriter w = new WireWriter();
        status = 200;
        if (mPlayer == null && action != 1002 && action != 1004)
        {
            status = 401;                    // nobody registered yet
            return new byte[0];
        }
        if (mPlayer != null)
        {
            RecoverPower();
        }
        switch (action)
        {
            case 1002: Regist(w); break;
            case 1004: Login(request, w); break;
            case 1101: EnterBattle(w); break;
            case 1102: BattleResult(request, w); break;
            case 1103: w.WriteInt32(mPlayer.mDailyTryCount > 0 ? 0 : 1); break;   // EnterDailyBattle
            case 1104: DailyBattleResult(w); break;
            case 1201: ShopList(request, w); break;
            case 1202: BuyItem(request, w); break;
            case 1203: Order(request, w); break;
            case 1301: SkillLevelUp(request, w); break;
            case 1302: UnlockSkillPosition(w); break;
            case 1401: UseItem(request, w); break;
            case 1402: BuyUseItem(request, w); break;
            case 1403: BuyPower(w); break;
            case 1404: UpgradeGun(request, w); break;
            case 1405: EquipGun(request, w); break;
            case 1406: Gift(request, w); break;
            case 1407: UpgradeEquip(request, w); break;
            case 1501: MailList(request, w); break;
            case 1502: GetMailAttach(request, w); break;
            case 1601: mPlayer.mCurrTasksID = Int(request, "CurrTasksID"); w.WriteInt32(0); break;   // Guide
            case 1602: AdvertReward(w); break;
            default: status = 404; break;
        }
        return w.ToArray();
    }

    static int Int(Dictionary<string, object> request, string key)
    {
        return request.TryGetValue(key, out object v) ? Convert.ToInt32(v) : 0;
    }
    static float Float(Dictionary<string, object> request, string key)
    {
        return request.TryGetValue(key, out object v) ? Convert.ToSingle(v) : 0f;
    }
    static string Str(Dictionary<string, object> request, string key)
    {
        return request.TryGetValue(key, out object v) ? (string)v : string.Empty;
    }

    /// <summary>Gives the power of the intervals run out since the last request; at the top the interval
    /// starts again, so it runs from the request that takes power.</summary>
    void RecoverPower()
    {
        DateTime now = DateTime.UtcNow;
        int intervals = (int)((now - mPlayer.mPowerTime).TotalSeconds / POWER_INTERVAL);
        mPlayer.mPower = Math.Max(mPlayer.mPower, Math.Min(MAX_POWER, mPlayer.mPower + intervals * POWER_PER_INTERVAL));
        mPlayer.mPowerTime = mPlayer.mPower >= MAX_POWER ? now : mPlayer.mPowerTime.AddSeconds(intervals * POWER_INTERVAL);
        mPassSecond = (int)(now - mPlayer.mPowerTime).TotalSeconds;
    }

    static double Now()
    {
        return (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    }

    /// <summary>Adds goods to the record: gold, diamonds or items.</summary>
    void Give(int goodsID, int count)
    {
        if (goodsID == GOLD_GOODS) mPlayer.mGold += count;
        else if (goodsID == DIAMOND_GOODS) mPlayer.mDiamond += count;
        else mPlayer.mItems[goodsID] = (mPlayer.mItems.TryGetValue(goodsID, out int n) ? n : 0) + count;
    }

    /// <summary>Takes the price when the record holds it; 0 or the result code of what is lacking.</summary>
    int Charge(int moneyType, int price)
    {
        if (moneyType == 1)
        {
            if (mPlayer.mGold < price) return 200501;
            mPlayer.mGold -= price;
            return 0;
        }
        if (mPlayer.mDiamond < price) return 200502;
        mPlayer.mDiamond -= price;
        return 0;
    }

    /// <summary>Result code, gold, diamonds after a level-up of the entry at id, when the record holds it
    /// below the top level; price gives the gold for the new level.</summary>
    void LevelUp(Dictionary<int, int> levels, int id, int maxLevel, Func<int, int> price, WireWriter w)
    {
        int code = levels.TryGetValue(id, out int level) && level < maxLevel ? Charge(1, price(level + 1)) : 1;
        if (code == 0) levels[id] = level + 1;
        w.WriteInt32(code);
        w.WriteInt32(mPlayer.mGold);
        w.WriteInt32(mPlayer.mDiamond);
    }

    void WriteItems(WireWriter w, Dictionary<int, int> items)
    {
        w.WriteInt32(items.Count);
        foreach (KeyValuePair<int, int> item in items)
        {
            w.RecordBegin();
            w.WriteInt32(item.Key);
            w.WriteInt32(item.Value);
            w.RecordEnd();
        }
    }

    void Regist(WireWriter w)
    {
        mRegistCount++;
        mPlayer = new Player();
        mPlayer.mUserID = mRegistCount.ToString();
        mPlayer.mPassport = "guest" + mRegistCount;
        mPlayer.mPassword = mRandom.Next(100000, 1000000).ToString();
        mPlayer.mNickName = mPlayer.mPassport;
        Mail welcome = new Mail { mID = 1, mCreateTime = Now(), mIsAttach = 1, mSender = "System", mTitle = "Welcome", mContent = "A gift to start with." };
        welcome.mItems[GOLD_GOODS] = 100;
        mPlayer.mMails.Add(welcome);
        Mail template = new Mail { mID = 2, mCreateTime = Now(), mIsAttach = 1, mTemplateID = 3 };
        template.mItems[DIAMOND_GOODS] = 10;
        mPlayer.mMails.Add(template);
        w.WriteString(mPlayer.mPassport);
        w.WriteString(mPlayer.mPassword);
        w.WriteByte(1);
    }

    void Login(Dictionary<string, object> request, WireWriter w)
    {
        if (mPlayer == null || Str(request, "Pid") != mPlayer.mPassport || Str(request, "Password") != mPlayer.mPassword)
        {
            w.WriteInt32(201001);
            return;
        }
        Player p = mPlayer;
        p.mSessionID = Guid.NewGuid().ToString("N");
        w.WriteInt32(0);
        w.WriteString(p.mUserID);
        w.WriteString(p.mSessionID);
        w.WriteString(p.mNickName);
        w.WriteInt32(p.mGold);
        w.WriteInt32(p.mDiamond);
        w.WriteInt32(p.mPower);
        w.WriteInt32(mPassSecond);
        w.WriteInt32(p.mPowCountForBuy);
        w.WriteInt32(p.mCurrTasksID);
        w.WriteInt32(p.mAdvertViewCount);
        w.WriteInt32(p.mSkillUnlockNum);
        w.WriteInt32(p.mTankLevel);
        w.WriteInt32(p.mTankExp);
        w.WriteDouble(Now());

        w.WriteInt32(p.mStars.Count);
        foreach (KeyValuePair<int, int> star in p.mStars)
        {
            w.RecordBegin();
            w.WriteInt32(star.Key);
            w.WriteInt32(star.Value);
            w.RecordEnd();
        }

        w.WriteInt32(p.mItems.Count + p.mGuns.Count);
        foreach (KeyValuePair<int, int> item in p.mItems)
        {
            WriteItemStruct(w, item.Key, item.Value, 1, ITEM_TYPE_ITEM);
        }
        foreach (KeyValuePair<int, int> gun in p.mGuns)
        {
            WriteItemStruct(w, gun.Key, 1, gun.Value, ITEM_TYPE_GUN);
        }

        WriteItems(w, p.mMarines);           // marine id, equipped gun id
        WriteItems(w, p.mSkills);            // skill id, level
        WriteItems(w, p.mEquips);            // equip type, level

        w.WriteInt32(p.mDailyCurrentID);
        w.WriteInt32(p.mDailyTryCount);
        w.WriteInt32(3);
        for (int day = 1; day <= 3; day++)
        {
            w.RecordBegin();
            w.WriteInt32(60000000 + day);    // the day's level (scene id)
            w.WriteInt32(1);
            WriteItemStruct(w, 1, day, 1, ITEM_TYPE_ITEM);
            w.WriteInt32(SKILL_SLOTS);
            for (int skill = 1; skill <= SKILL_SLOTS; skill++)
            {
                w.RecordBegin();
                w.WriteInt32(skill);
                w.WriteInt32(day);           // skill level
                w.RecordEnd();
            }
            w.RecordEnd();
        }

        w.WriteInt32(1);
        w.RecordBegin();
        w.WriteString("Welcome");
        w.WriteString("Welcome, " + p.mNickName + ".");
        w.RecordEnd();
    }

    static void WriteItemStruct(WireWriter w, int id, int count, int level, int type)
    {
        w.RecordBegin();
        w.WriteInt32(id);
        w.WriteInt32(count);
        w.WriteInt32(level);
        w.WriteInt32(type);
        w.RecordEnd();
    }

    void EnterBattle(WireWriter w)
    {
        int code = mPlayer.mPower >= 5 ? 0 : 201105;
        if (code == 0) mPlayer.mPower -= 5;
        w.WriteInt32(code);
        w.WriteInt32(mPlayer.mPower);
        w.WriteByte(0);                      // IsFreePower
        w.WriteByte(0);                      // IsDoubleReward
    }

    void BattleResult(Dictionary<string, object> request, WireWriter w)
    {
        int level = Int(request, "CheckPointID");
        float hp = Float(request, "PerHP");
        int stars = hp >= 0.8f ? 3 : hp >= 0.5f ? 2 : hp > 0f ? 1 : 0;
        int gold = 0;
        if (stars > 0)
        {
            gold = (80 + 20 * (level % 100)) * (Int(request, "IsDoubleReward") != 0 ? 2 : 1);
            mPlayer.mGold += gold;
            mPlayer.mStars[level] = Math.Max(stars, mPlayer.mStars.TryGetValue(level, out int old) ? old : 0);
            mPlayer.mTankExp += 40 + 10 * (level % 100);
            int need = 100 << (mPlayer.mTankLevel - 1);
            if (mPlayer.mTankExp >= need)
            {
                mPlayer.mTankExp -= need;
                mPlayer.mTankLevel++;
            }
        }
        w.WriteInt32(0);
        w.WriteInt32(0);                     // UnLockMarineID
        w.WriteInt32(0);                     // UnLockSkillID
        w.WriteInt32(mPlayer.mPower);
        w.WriteInt32(stars);
        w.WriteInt32(gold);
        w.WriteInt32(0);                     // AwardDiamond
        w.WriteInt32((int)(hp * 100));       // Mark
        w.WriteInt32(mPassSecond);
        w.WriteInt32(mPlayer.mTankLevel);
        w.WriteInt32(mPlayer.mTankExp);
    }

    void DailyBattleResult(WireWriter w)
    {
        Dictionary<int, int> items = new Dictionary<int, int>();
        int code = mPlayer.mDailyTryCount > 0 ? 0 : 1;
        if (code == 0)
        {
            mPlayer.mDailyTryCount--;
            items[1] = mPlayer.mDailyCurrentID;   // the day's reward: item 1, as many as the day
            Give(1, mPlayer.mDailyCurrentID);
        }
        w.WriteInt32(code);
        w.WriteInt32(mPlayer.mDailyTryCount);
        WriteItems(w, items);
    }

    /// <summary>The rows of the shop type asked for; the shop's list (eGoodsType.Shop) holds the Prop rows
    /// too, which its Prop tab shows. Guns come in the Gun list only.</summary>
    void ShopList(Dictionary<string, object> request, WireWriter w)
    {
        int shopType = Int(request, "ShopType");
        ShopGoods[] list = sShop.Where(g => g.mType == shopType || (shopType == 1 && g.mType == 2)).ToArray();
        w.WriteInt32(0);
        w.WriteByte(0);                      // IsFirstChargeReward: no order is ever paid here
        w.WriteInt32(list.Length);
        foreach (ShopGoods goods in list)
        {
            w.RecordBegin();
            w.WriteInt32(goods.mTemplateID);
            w.WriteString(goods.mProductID);
            w.WriteInt32(0);                 // Opera: no bonus
            w.WriteInt32(0);                 // OperaNum
            w.WriteInt32(100);               // CostReduce: full price
            w.WriteDouble(goods.mCost);
            w.WriteInt32(goods.mReward);
            w.RecordEnd();
        }
    }

    void BuyItem(Dictionary<string, object> request, WireWriter w)
    {
        ShopGoods goods = sShop.FirstOrDefault(g => g.mTemplateID == Int(request, "ShopID"));
        // Goods paid with money come only through Order; a gun or marine is sold once.
        bool owned = goods != null && (goods.mItemType == ITEM_TYPE_GUN ? mPlayer.mGuns.ContainsKey(goods.mGoodsID)
            : goods.mItemType == ITEM_TYPE_MARINE && mPlayer.mMarines.ContainsKey(goods.mGoodsID));
        int code = goods == null || goods.mMoneyType == 3 || owned ? 1 : Charge(goods.mMoneyType, (int)goods.mCost);
        if (code == 0 && goods.mItemType == ITEM_TYPE_GUN)
        {
            // As the client does, a bought gun is equipped on its marine when the record holds him.
            mPlayer.mGuns[goods.mGoodsID] = 1;
            int marine = sGunMarines[goods.mGoodsID];
            if (mPlayer.mMarines.ContainsKey(marine)) mPlayer.mMarines[marine] = goods.mGoodsID;
        }
        else if (code == 0 && goods.mItemType == ITEM_TYPE_MARINE)
        {
            int gun = sMarineGuns[goods.mGoodsID];
            mPlayer.mMarines[goods.mGoodsID] = gun;
            if (!mPlayer.mGuns.ContainsKey(gun)) mPlayer.mGuns[gun] = 1;
        }
        else if (code == 0) Give(goods.mGoodsID, goods.mReward);
        w.WriteInt32(code);
        w.WriteInt32(mPlayer.mGold);
        w.WriteInt32(mPlayer.mDiamond);
    }

    /// <summary>The store's receipt names the product paid for; its shop entry's reward is given. A receipt
    /// that names no product sold for money is refused.</summary>
    void Order(Dictionary<string, object> request, WireWriter w)
    {
        string productId = null;
        try
        {
            using (JsonDocument receipt = JsonDocument.Parse(request.TryGetValue("Receipt", out object r) ? (string)r : "{}"))
            {
                if (receipt.RootElement.TryGetProperty("productId", out JsonElement id)) productId = id.GetString();
            }
        }
        catch (JsonException) { }
        ShopGoods goods = sShop.FirstOrDefault(g => g.mMoneyType == 3 && g.mProductID == productId);
        if (goods != null) Give(goods.mGoodsID, goods.mReward);
        w.WriteInt32(goods == null ? 1 : 0);
        w.WriteInt32(mPlayer.mDiamond);
        w.WriteInt32(goods == null ? 0 : goods.mTemplateID);
    }

    void SkillLevelUp(Dictionary<string, object> request, WireWriter w)
    {
        LevelUp(mPlayer.mSkills, Int(request, "SkillID"), MAX_SKILL_LEVEL, level => 200 * (level - 1), w);
    }

    void UnlockSkillPosition(WireWriter w)
    {
        int slots = mPlayer.mSkillUnlockNum + 1;
        int code = slots <= SKILL_SLOTS ? Charge(sSlotMoneyType[slots], sSlotPrice[slots]) : 1;
        if (code == 0) mPlayer.mSkillUnlockNum++;
        w.WriteInt32(code);
        w.WriteInt32(mPlayer.mSkillUnlockNum);
        w.WriteInt32(mPlayer.mGold);
        w.WriteInt32(mPlayer.mDiamond);
    }

    void UseItem(Dictionary<string, object> request, WireWriter w)
    {
        int id = Int(request, "ItemID");
        int code = mPlayer.mItems.TryGetValue(id, out int count) && count > 0 ? 0 : 1;
        if (code == 0) mPlayer.mItems[id] = count - 1;
        w.WriteInt32(code);
    }

    void BuyUseItem(Dictionary<string, object> request, WireWriter w)
    {
        int code = sItemPrices.TryGetValue(Int(request, "ItemID"), out int price) ? Charge(1, price) : 1;
        w.WriteInt32(code);
        w.WriteInt32(mPlayer.mGold);
        w.WriteInt32(mPlayer.mDiamond);
    }

    void BuyPower(WireWriter w)
    {
        int code = Charge(2, 10 + 5 * mPlayer.mPowCountForBuy);
        if (code == 0)
        {
            mPlayer.mPower += 30;
            mPlayer.mPowCountForBuy++;
        }
        w.WriteInt32(code);
        w.WriteInt32(mPlayer.mGold);
        w.WriteInt32(mPlayer.mDiamond);
        w.WriteInt32(mPlayer.mPower);
    }

    void UpgradeGun(Dictionary<string, object> request, WireWriter w)
    {
        LevelUp(mPlayer.mGuns, Int(request, "GunID"), MAX_GUN_LEVEL, level => 100 * level, w);
    }

    void UpgradeEquip(Dictionary<string, object> request, WireWriter w)
    {
        LevelUp(mPlayer.mEquips, Int(request, "EquipType"), MAX_EQUIP_LEVEL, level => 100 * level, w);
    }

    void EquipGun(Dictionary<string, object> request, WireWriter w)
    {
        int gun = Int(request, "GunID");
        int marine = Int(request, "MarineID");
        int code = mPlayer.mGuns.ContainsKey(gun) && mPlayer.mMarines.ContainsKey(marine)
            && sGunMarines[gun] == marine ? 0 : 1;
        if (code == 0) mPlayer.mMarines[marine] = gun;
        w.WriteInt32(code);
    }

    void Gift(Dictionary<string, object> request, WireWriter w)
    {
        string giftCode = Str(request, "GiftCode");
        Dictionary<int, int> items = new Dictionary<int, int>();
        int code = 1;
        if (sGiftCodes.TryGetValue(giftCode, out Dictionary<int, int> gift) && mPlayer.mUsedGiftCodes.Add(giftCode))
        {
            code = 0;
            items = gift;
            foreach (KeyValuePair<int, int> item in gift) Give(item.Key, item.Value);
        }
        w.WriteInt32(code);
        WriteItems(w, items);
    }

    /// <summary>The mails newer than the one the client holds, but those whose attachments were taken: the
    /// client deletes a mail when it takes them, and asks from 0 again once it holds none.</summary>
    void MailList(Dictionary<string, object> request, WireWriter w)
    {
        long newest = request.TryGetValue("MailID", out object v) ? Convert.ToInt64(v) : 0;
        List<Mail> mails = mPlayer.mMails.Where(m => m.mID > newest && m.mIsAttach != 2).ToList();
        w.WriteInt32(0);
        w.WriteInt32(mails.Count);
        foreach (Mail mail in mails)
        {
            w.RecordBegin();
            w.WriteInt64(mail.mID);
            w.WriteByte(mail.mTemplateID);
            w.WriteByte(2);                  // MailType: system notice
            w.WriteString(mail.mSender);
            w.WriteString(mail.mTitle);
            w.WriteString(mail.mContent);
            w.WriteByte(1);                  // Status: unread
            w.WriteByte(mail.mIsAttach);
            w.WriteDouble(mail.mCreateTime);
            WriteItems(w, mail.mItems);
            w.RecordEnd();
        }
    }

    void GetMailAttach(Dictionary<string, object> request, WireWriter w)
    {
        List<long> ids = request.TryGetValue("MailIDs", out object v) ? (List<long>)v : new List<long>();
        Dictionary<int, int> items = new Dictionary<int, int>();
        foreach (Mail mail in mPlayer.mMails)
        {
            if (!ids.Contains(mail.mID) || mail.mIsAttach != 1) continue;
            mail.mIsAttach = 2;
            foreach (KeyValuePair<int, int> item in mail.mItems)
            {
                items[item.Key] = (items.TryGetValue(item.Key, out int n) ? n : 0) + item.Value;
                Give(item.Key, item.Value);
            }
        }
        w.WriteInt32(0);
        WriteItems(w, items);
    }

    /// <summary>Only the first ad view gives diamonds; the reply carries the reward, not the total.</summary>
    void AdvertReward(WireWriter w)
    {
        int code = mPlayer.mAdvertViewCount == 0 ? 0 : 1;
        if (code == 0)
        {
            mPlayer.mDiamond += 10;
            mPlayer.mAdvertViewCount++;
        }
        w.WriteInt32(code);
        w.WriteInt32(code == 0 ? 10 : 0);
        w.WriteInt32(mPlayer.mAdvertViewCount);
    }
}
