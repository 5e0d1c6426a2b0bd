/*
 * Defines four game actions, each pairing a request with the decoding and handling of its reply.
 * SendParameter writes the request fields to a NetWriter. DecodePackage reads the reply from a
 * NetReader in a fixed field order into a MessageResult struct, copies its result code into the
 * base mResultCode, and stores the struct in a new ActionResult that GetResponseData returns.
 * HandleMessage reads the struct back from the ActionResult it is given. When the result code is
 * zero it updates player data and whichever UI panels exist; a nonzero code is shown as a message
 * instead. GetResponseData returns null until DecodePackage has run.
 */
using System.Collections.Generic;

//************************************************//
public class Message_ShopList : GameAction
{
    public Message_ShopList()
        : base(ActionType.ShopList)
    {

    }

    /// <summary>
    /// A new ActionResult is created by each DecodePackage call; it stays null until the first
    /// reply is decoded.
    /// </summary>
    ActionResult actionResult;
    protected override void SendParameter(NetWriter writer, ActionParam actionParam)
    {
        // Written with writeWord under the key ShopType, so mShopType must be set before sending.
        writer.writeWord("ShopType", mShopType);
    }

    public struct DataShopInfo
    {
        public int TemplateID;
        public string ProductID;
        public int Opera;
        public int OperaNum;
        public int CostReduce;
        public double Cost;
        public int Reward;
    }

    public struct MessageResult
    {
        public int mResultCode;
        public bool mIsFirstChargeReward;
        public List<Message_ShopList.DataShopInfo> mShopList;
    }

    /// <summary>
    /// Which shop to list; only SendParameter reads it.
    /// </summary>
    public ushort mShopType { get; set; }




    protected override void DecodePackage(NetReader reader)
    {
        actionResult = new ActionResult();
        Message_ShopList.MessageResult messageResult = new Message_ShopList.MessageResult();
        // Reply layout: an int result code, one flag byte, an int count, then that many records.
        // The read order must match the order the server writes exactly, or every later field
        // shifts.
        messageResult.mResultCode = reader.getInt();
        this.mResultCode = messageResult.mResultCode;
        // Any nonzero byte counts as true.
        messageResult.mIsFirstChargeReward = reader.getByte() != 0;
        // A count of zero or less yields an empty list, because the loop body never runs.
        int num = reader.getInt();
        messageResult.mShopList = new List<Message_ShopList.DataShopInfo>();
        for (int index = 0; index < num; ++index)
        {
            Message_ShopList.DataShopInfo dataShopInfo = new Message_ShopList.DataShopInfo();
            // Each record is bracketed by recordBegin and recordEnd. Its fields are read in the
            // same order that DataShopInfo declares them.
            reader.recordBegin();
            dataShopInfo.TemplateID = reader.getInt();
            dataShopInfo.ProductID = reader.readString();
            dataShopInfo.Opera = reader.getInt();
            dataShopInfo.OperaNum = reader.getInt();
            dataShopInfo.CostReduce = reader.getInt();
            dataShopInfo.Cost = reader.getDouble();
            dataShopInfo.Reward = reader.getInt();
            reader.recordEnd();
            messageResult.mShopList.Add(dataShopInfo);
        }
        this.actionResult.SetValue<Message_ShopList.MessageResult>(messageResult);
    }

    public override ActionResult GetResponseData()
    {
        return this.actionResult;
    }

    #region *** Handle ***

    //-------------------------------------------------//
    public override void HandleMessage(ActionResult result)
    {
        Message_ShopList.MessageResult dataList = result.GetValue<Message_ShopList.MessageResult>();
        //*******************************//
        UIMessage.HideWaitPanel();
        // A nonzero code only shows the message; the shop list reaches the UI manager only for
        // code 0.
        if (dataList.mResultCode != 0)
        {
            GlobalUIManager.Instance.ShowMessage(dataList.mResultCode);
        }
        else
        {
            GlobalUIManager.Instance.S2C_GetGoodsData(dataList);
        }
    }
    //-------------------------------------------------//

    #endregion
}
//************************************************//
public class Message_SkillLevelUp : GameAction
{
    public int mSkillID { get; set; }

    public Message_SkillLevelUp()
        : base(ActionType.SkillLevelUp)
    {

    }

    ActionResult actionResult;
    protected override void SendParameter(NetWriter writer, ActionParam actionParam)
    {
        // The target skill must be set in mSkillID before sending.
        writer.writeInt32("SkillID", this.mSkillID);
    }

    public struct MessageResult
    {
        public int mResultCode;
        public int mGold;
        public int mDiamond;
    }

    #region *** Handle ***

    //-------------------------------------------------//
    public override void HandleMessage(ActionResult result)
    {
        Message_SkillLevelUp.MessageResult messageResult = result.GetValue<Message_SkillLevelUp.MessageResult>();

        // The panel is hidden before the code check, so it also closes on failure.
        UIMessage.HideWaitPanel();

        if (messageResult.mResultCode != 0)
        {
            GlobalUIManager.Instance.ShowMessage(messageResult.mResultCode);
            return;
        }

        // Player data is updated before the panels are told to refresh, so panels that read player
        // data see the new gold and diamond values.
        PlayerDataManager.Instance.mPlayerData.FreshMainData(messageResult.mGold, messageResult.mDiamond);
        UISkillUpgradePanel.Instance.UpGradeSuccess();
        // The level panel is optional and refreshes only when an instance exists.
        if (UILevelPanel.Instance != null)
        {
            UILevelPanel.Instance.FreshUIData();
        }
    }
    //-------------------------------------------------//

    #endregion

    protected override void DecodePackage(NetReader reader)
    {
        actionResult = new ActionResult();
        Message_SkillLevelUp.MessageResult messageResult = new Message_SkillLevelUp.MessageResult();
        // Reply layout: result code, gold, diamond, each an int. All three are read even when the
        // code is nonzero.
        messageResult.mResultCode = reader.getInt();
        this.mResultCode = messageResult.mResultCode;
        messageResult.mGold = reader.getInt();
        messageResult.mDiamond = reader.getInt();

        this.actionResult.SetValue<Message_SkillLevelUp.MessageResult>(messageResult);
    }

    public override ActionResult GetResponseData()
    {
        return this.actionResult;
    }
}
//************************************************//
public class Message_UnlockSkillPosition : GameAction
{
    public Message_UnlockSkillPosition()
        : base(ActionType.UnlockSkillPosition)
    {

    }

    ActionResult actionResult;
    /// <summary>
    /// The request carries no parameters.
    /// </summary>
    protected override void SendParameter(NetWriter writer, ActionParam actionParam)
    {
    }

    /// <summary>
	/// 网络信息返回结构
    /// </summary>
    public struct MessageResult
    {
        /// <summary>
        /// 结果码
        /// </summary>
        public int mResultCode;
        /// <summary>
        /// 解锁的技能栏位
        /// </summary>
        public int mUnLockNum;
        /// <summary>
        /// 金币
        /// </summary>
        public int mGold;
        /// <summary>
        /// 钻石
        /// </summary>
        public int mDiamond;
    }

    protected override void DecodePackage(NetReader reader)
    {
        actionResult = new ActionResult();
        Message_UnlockSkillPosition.MessageResult messageResult = new Message_UnlockSkillPosition.MessageResult();
        messageResult.mResultCode = reader.getInt();
        this.mResultCode = messageResult.mResultCode;
        // Reply layout: result code, unlocked slot, gold, diamond, all ints, in that order.
        messageResult.mUnLockNum = reader.getInt();
        messageResult.mGold = reader.getInt();
        messageResult.mDiamond = reader.getInt();
        this.actionResult.SetValue<Message_UnlockSkillPosition.MessageResult>(messageResult);
    }

    public override ActionResult GetResponseData()
    {
        return this.actionResult;
    }

    #region *** Handle ***

    //-------------------------------------------------//
    public override void HandleMessage(ActionResult result)
    {
        Message_UnlockSkillPosition.MessageResult unlockResult = result.GetValue<Message_UnlockSkillPosition.MessageResult>();
        //******************************************************//
        UIMessage.HideWaitPanel();
        if (unlockResult.mResultCode != 0)
        {
            GlobalUIManager.Instance.ShowMessage(unlockResult.mResultCode);
            return;
        }
        PlayerDataManager.Instance.mPlayerData.FreshMainData(unlockResult.mGold, unlockResult.mDiamond);
        // Unlocks the slot that LockSkillSlot returns from the player data; mUnLockNum from the
        // reply is not used here.
        PlayerDataManager.Instance.mPlayerData.UnLockSkillSlot(PlayerDataManager.Instance.mPlayerData.LockSkillSlot());

        //更新界面数据
        if (UISkillUpgradePanel.Instance != null)
        {
            UISkillUpgradePanel.Instance.InitPlayerSkill();
            UISkillUpgradePanel.Instance.UnLockSuccess();
        }
        if (UILevelPanel.Instance != null)
        {
            UILevelPanel.Instance.FreshUIData();
        }
        // Each panel refreshes only if it currently has an instance, so the handler can run from
        // any screen.
        if (SmallLevelDetail.Instance != null)
        {
            SmallLevelDetail.Instance.InitSkillData();
        }
    }
    //-------------------------------------------------//

    #endregion
}
//************************************************//
public class Message_UseItem : GameAction
{
    public int mItemID { get; set; }

    public Message_UseItem()
        : base(ActionType.UseItem)
    {

    }

    ActionResult actionResult;
    /// <summary>
    /// 发送写入数据
    /// </summary>
    protected override void SendParameter(NetWriter writer, ActionParam actionParam)
    {
        // The item must be set in mItemID before sending.
        writer.writeInt32("ItemID", this.mItemID);
    }

    /// <summary>
	/// 网络信息返回结构
    /// </summary>
    public struct MessageResult
    {
        /// <summary>
        /// 结果码
        /// </summary>
        public int mResultCode;
    }

    #region *** Handle ***

    /// <summary>
    /// 处理信息
    /// </summary>
    public override void HandleMessage(ActionResult result)
    {

        Message_UseItem.MessageResult loginResult = result.GetValue<Message_UseItem.MessageResult>();
        //************************************************************//
        if (loginResult.mResultCode != 0)
        {
            GlobalUIManager.Instance.ShowMessage(loginResult.mResultCode);
            return;
        }
        // Dereferenced without a check, so BattleScene.Instance must exist when a success reply
        // arrives.
        BattleScene.Instance.UIBattleScene.UseItemSunccess();
        BattleScene.Instance.UIBattleScene.InitItemData();
    }
    #endregion

    /// <summary>
    /// 译码
    /// </summary>
    protected override void DecodePackage(NetReader reader)
    {
        actionResult = new ActionResult();
        Message_UseItem.MessageResult loginResult = new Message_UseItem.MessageResult();
        // This reply holds only the result code.
        loginResult.mResultCode = reader.getInt(); ;
        this.mResultCode = loginResult.mResultCode;

        actionResult.SetValue<Message_UseItem.MessageResult>(loginResult);
    }

    /// <summary>
    /// 得到返回数据
    /// </summary>
    public override ActionResult GetResponseData()
    {
        return this.actionResult;
    }
}
