/*
 * Reports a finished battle to the server and applies the reply. SendParameter writes the
 * checkpoint, HP, combat time and two flags. DecodePackage reads eleven ints into MessageResult
 * and also copies the result code into the inherited mResultCode. HandleMessage unlocks a skill or
 * a soldier and opens the matching result window.
 */
using System;

public class Message_BattleResult : GameAction
{
    public Message_BattleResult() : base(ActionType.BattleResult)
    {
    }
	protected override void SendParameter(NetWriter writer, ActionParam actionParam)
	{
		writer.writeInt32("CheckPointID", mCheckPointID);
		writer.writeFloat("PerHP", mHP);
		writer.writeFloat("CombatTime", mCombatTime);
		// The two flags are float properties cast to int, which truncates toward zero: 1.0f sends
		// 1 and 0.9f sends 0.
		writer.writeInt32("IsFreePower", (int)mIsFreePower);
		writer.writeInt32("IsDoubleReward", (int)mIsDoubleReward);
	}
	
    protected override void DecodePackage(NetReader reader)
    {
        actionResult = new ActionResult();
		MessageResult aResult = new MessageResult();
		aResult.mResultCode = reader.getInt();
		mResultCode = aResult.mResultCode;
        // The reply order (code, marine, skill, power, star, gold, diamond, mark, seconds, tank
        // level, tank exp) differs from the struct's field order, so follow the reads, not the
        // declarations.
        aResult.mUnLockMarineID = reader.getInt();
        aResult.mUnLockSkillID = reader.getInt();
        aResult.mPower = reader.getInt();
        aResult.mCheckPointStar = reader.getInt();
        aResult.mAwardGold = reader.getInt();
        aResult.mAwardDiamond = reader.getInt();
		aResult.mMark = reader.getInt();
		aResult.mPassSecond = reader.getInt();
		aResult.mTankLevel = reader.getInt();
		aResult.mTankExp = reader.getInt();
		actionResult.SetValue(aResult);
    }
    public struct MessageResult
    {
        public int mResultCode;
        public int mPower;
        public int mUnLockMarineID;
        public int mUnLockSkillID;
        public int mCheckPointStar;
        public int mAwardGold;
        public int mAwardDiamond;
        public int mMark;
		public int mPassSecond;
		public int mTankLevel;
		public int mTankExp;
    }
    private ActionResult actionResult;
    public override ActionResult GetResponseData()
    {
        return actionResult;
    }

    public int mCheckPointID { get; set; }
    public float mHP { get; set; }
    public float mCombatTime { get; set; }
    public float mIsFreePower { get; set; }
    public float mIsDoubleReward { get; set; }
    public override void HandleMessage(ActionResult result)
    {
        MessageResult aResult = result.GetValue<MessageResult>();

		// This analytics block runs before the result code is checked, so it also fires for failed
		// replies.
		if(AppContext.PendingOpenSceneID == 60000005 || AppContext.PendingOpenSceneID == 60000010 ||AppContext.PendingOpenSceneID == 60000015)
		{
			if(PlayerDataManager.Instance.mPlayerData.CheckChapterIsFirstWin(AppContext.PendingOpenSceneID))
			{
				// The level name comes from text replacement, so 60000005 becomes "Level:05" and
				// 60000010 becomes "Level:10".
				string levelName = AppContext.PendingOpenSceneID.ToString().Replace("600000","Level:");
				AndroidManager.GameOverEvent(levelName);
			}
		}
		
		UIMessage.HideWaitPanel();
        if (aResult.mResultCode != 0)
        {
            GlobalUIManager.Instance.ShowMessage(aResult.mResultCode);
            return;
        }
		GlobalUIManager.Instance.SetVitalityTime(aResult.mPassSecond);
		

        if (aResult.mUnLockSkillID > 0)
        {
            PlayerDataManager.Instance.mPlayerData.UnLockSkill(aResult.mUnLockSkillID);
        }

        // A marine unlock opens the new-role panel, which receives the whole result, in place of
        // the win window; otherwise the win window opens.
        if (aResult.mUnLockMarineID > 0)
        {
            BattleScene.Instance.UIBattleScene.OpenNewRolePanel(aResult.mUnLockMarineID, aResult);
            PlayerDataManager.Instance.mPlayerData.AddNewSoldier(aResult.mUnLockMarineID, 1);
        }
        else
        {
            BattleScene.Instance.UIBattleScene.OpenWinWindow(aResult);
        }

        
    }
	
}
