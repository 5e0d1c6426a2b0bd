/*
 * Shows the end-of-battle result panel and applies the server's battle result to the local player
 * data. Init pauses the battle. On a win it shows stars, score, gold and experience, credits the
 * rewards and starts the chariot display; on a loss it shows the fail panel and a localized tip.
 * UpdateChariotInfo and OnFinish form a two-pass loop: a level-up tweens the bar to full, OnFinish
 * stores the new level and redraws, and the second pass tweens to the new experience fraction.
 * Each of the three button handlers unpauses the battle before leaving, restarting or loading the
 * next scene.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class UIBattleResult : UIBasePanel
{
	public const string PATH = "UI/MainUI/UIBattleResult";

	public UIPanel mWin;
	public UIPanel mFail;
	public UILabel mScoreLab;
	public UILabel mCoinLab;
	public UILabel mExpLab;
	public UILabel mChariotHP;
	public UILabel mChariotAC;
    public UILabel mChariotSoldiers;
    public UILabel mChariotLevel;
    public UILabel mChariotExp;
    public UILabel mLoseTips;
    public UISprite mProgress;
    public UIButton mLoseSureBtn;
    public Transform mChariotTransform;
    public Transform mChariotModel;
    public Transform mLvTransform;
    public Animator mWinAnimator;
    public List<GameObject> mEffectList;


	private bool mIsWin;
	private SceneMetaData mData;
    private GameObject mObject;
    /// <summary>
    /// Stays -1 until Init. A win copies the server's star count and a loss sets 0, and this is the
    /// value passed to ChangeChapterInfo.
    /// </summary>
    private int mStarCount = -1;
    /// <summary>
    /// Indexed by star count minus one in ShowStarEffect.
    /// </summary>
    private string[] mWinAnimName = { "uieffect_star_win", "uieffect_star_win_2", "uieffect_star_win_3" };
    private float[] mStarRate = { 0, 0.25f, 0.55f, 1.0f };

    /// <summary>
    /// While true, UpdateChariotInfo shows the stored pre-battle level; it is cleared on the first
    /// pass so a later pass shows the new level.
    /// </summary>
    private bool mFirstLevelShow = true;

    /// <summary>
    /// Set elsewhere before the panel opens; ShowGuide calls it once and then clears it.
    /// </summary>
    public static VoidDelegate mBattleResultCB;

	public void Init(bool isWin, Message_BattleResult.MessageResult message)
	{
        AudioManager.PauseMusic();

		mData = SceneMetaDataManager.Instance.GetMetaData(AppContext.PendingOpenSceneID);
        mIsWin = isWin;
        mFirstLevelShow = true;
        AppContext.IsGameWin = mIsWin;

        // 新手关不显示按钮,战斗结束直接进入下一关
        SetButtonEnabled(AppContext.PendingOpenSceneID != GameConfig.NEWBIE_LEVEL_GUIDEID);

        if (mIsWin)
        {
            mWin.gameObject.SetActive(true);
            mWinAnimator.gameObject.SetActive(true);
            // 收益计算
            mStarCount = message.mCheckPointStar;
            SceneMetaData data = SceneMetaDataManager.Instance.GetMetaData(AppContext.PendingOpenSceneID);
            InitBattleData(data.mSceneExp, message.mAwardGold, message.mMark);
            // Must run before mChariotExp is overwritten below and while mChariotLevel still holds
            // the pre-battle level, so the bar starts from the old experience and a level-up can
            // be detected.
            UpdateChariotInfo(message.mTankLevel, message.mTankExp);
            ShowStarEffect(message.mCheckPointStar);
            PlayerDataManager.Instance.mPlayerData.CheckOpenSlodierSlots(message.mTankLevel);
            PlayerDataManager.Instance.mPlayerData.ChangeChapterInfo(AppContext.PendingOpenSceneID, mStarCount);
            // Power is replaced with the server value, while gold and diamonds are added on top of
            // the current amounts.
            PlayerDataManager.Instance.mPlayerData.mVitality = message.mPower;
            PlayerDataManager.Instance.mPlayerData.mGold += message.mAwardGold;
            PlayerDataManager.Instance.mPlayerData.mJewel += message.mAwardDiamond;
            PlayerDataManager.Instance.mPlayerData.mChariotExp = message.mTankExp;
            AudioManager.PlaySound("201");
        }
        else
        {
            mStarCount = 0;
            mFail.gameObject.SetActive(true);
            mLoseTips.text = LocalizationHelper.GetValue("Lose_1");
            AudioManager.PlaySound("202");
        }

		BattleScene.IsPause = true;

		//停止士兵估待机动作
		for (int i = 0; i < Player.GetPlayer.mMarineList.Count; i++)
		{
			Player.GetPlayer.mMarineList[i].ResetStand();
		}
        // Called by name after 0.1 seconds, so renaming ShowGuide breaks this silently.
        Invoke("ShowGuide",0.1f);

        // 新开启角色
        if (message.mUnLockMarineID > 0)
        {
            PlayerDataManager.Instance.mPlayerData.AddNewRole(message.mUnLockMarineID);
        }
        PlayerDataManager.Instance.mPlayerData.CheckShowAds();
	}

    void ShowGuide()
    {
        if (mBattleResultCB!=null)
        {
            mBattleResultCB();
            mBattleResultCB = null;
        }
    }

    void UpdateChariotInfo(int nLevel, float nExp)
    {
        string modelName = null;
        // Uses the stored level, not nLevel; on the first pass this is still the pre-battle level.
        ChariotMetaData metaData = ChariotMetaDataManager.Instance.GetMetaData((int)eRoleAttr.Chariot, PlayerDataManager.Instance.mPlayerData.mChariotLevel);
        if (metaData == null)
        {
            return;
        }

        mChariotHP.text = metaData.mBlood.ToString();
        mChariotAC.text = metaData.mDefense.ToString();
        mChariotSoldiers.text = metaData.mRolenumber.ToString();
        if (null != mObject)
        {
            GameObject.Destroy(mObject);
            mObject = null;
        }
        if (mIsWin)
        {
            modelName = metaData.mModelBlood100;
        }
        else // 输了就是破损状态
        {
            modelName = metaData.mModelBlood0;
        }
        mObject = GameObjectHelper.InstantiatePrefab(modelName);
        if (null == mObject)
        {
            return;
        }
        GameObjectHelper.AddChild(mChariotModel, mObject.transform, true, true);
        mObject.transform.localRotation = Quaternion.Euler(mObject.transform.localRotation.x, 180, mObject.transform.localRotation.z);
        mObject.transform.localScale *= 38;
		LayerMaskHelper.SetLayer(mObject.transform.gameObject, "UI");

        if (mFirstLevelShow)
        {
            // 第一次展示 显示上一场的等级
            mFirstLevelShow = false;
            mChariotLevel.text = PlayerDataManager.Instance.mPlayerData.mChariotLevel.ToString();
        }
        else
        {
            mChariotLevel.text = nLevel.ToString();
        }
        // Also reads the stored level, so on the first pass the Max text depends on the level
        // before the battle.
        if (PlayerDataManager.Instance.mPlayerData.mChariotLevel== GameConfig.MAX_Chariot_LEVEL )
        {
            mChariotExp.text = "Max";
        }
        else
        {
            mChariotExp.text = nExp + "/" + metaData.mExperience;
        }
        // The bar first jumps to the stored experience fraction, and the tweens below animate away
        // from that value.
        mProgress.fillAmount = PlayerDataManager.Instance.mPlayerData.mChariotExp / metaData.mExperience;
        if (nLevel == PlayerDataManager.Instance.mPlayerData.mChariotLevel  && nLevel == GameConfig.MAX_Chariot_LEVEL)
        {
            mProgress.fillAmount = 1;
        }
        else if (nLevel > PlayerDataManager.Instance.mPlayerData.mChariotLevel)
        {
            PlayerDataManager.Instance.mPlayerData.mChariotLevel = nLevel;
            DOTween.To(() => mProgress.fillAmount, x => mProgress.fillAmount = x, 1, 1f).OnComplete(() => { OnFinish(nLevel, nExp); });
        }
        else
        {
            // Same-level case: going from 40 to 70 out of 100 tweens the bar from 0.4 to 0.7 over
            // one second.
            DOTween.To(() => mProgress.fillAmount, x => mProgress.fillAmount = x, nExp / metaData.mExperience, 1f);
        }
    }

    void SetButtonEnabled(bool bEnabled)
    {
        if (null != mLoseSureBtn)
        {
            mLoseSureBtn.enabled = bEnabled;
        }
    }

    void OnFinish(int nLevel, float nExp)
    {
        // nLevel was already written to mChariotLevel before the tween, so this lookup matches the
        // one the second UpdateChariotInfo pass performs.
        ChariotMetaData metaData = ChariotMetaDataManager.Instance.GetMetaData((int)eRoleAttr.Chariot, nLevel);
        if (metaData == null)
        {
            return;
        }

        PlayUpgradeEffect();
        // This is the only place that re-enables a button that Init disabled for the newbie level.
        SetButtonEnabled(true);
        PlayerDataManager.Instance.mPlayerData.mChariotExp = (int)nExp;
        PlayerDataManager.Instance.mPlayerData.mChariotLevel = nLevel;
        // Second pass: mFirstLevelShow is now false and nLevel equals the stored level, so the new
        // level is shown and the bar settles on the new fraction without starting another
        // OnFinish.
        UpdateChariotInfo(nLevel, nExp);
    }

    // 播放进阶特效
    void PlayUpgradeEffect()
    {
        // 车特效
        string effectPath1 = "Effect/ui/qiehuan_UIBattleResult_effect";
        GameObject obj1 = GameObjectHelper.InstantiatePrefab(effectPath1);
        GameObjectHelper.AddChild(mChariotTransform, obj1.transform, true, true);
        // 修改z轴上的值,避免特效被遮挡
        obj1.transform.localPosition += new Vector3(0, 0, -300);

        //Level特效
        string effectPath2 = "Effect/ui/lvup_UIBattleResult_effect";
        GameObject obj2 = GameObjectHelper.InstantiatePrefab(effectPath2);
        GameObjectHelper.AddChild(mLvTransform, obj2.transform, true, true);
        obj2.transform.localPosition += new Vector3(0, 0, -300);
    }
    void InitBattleData(int exp, int gold, int score)
    {
        mScoreLab.text = score.ToString();
        mCoinLab.text = gold.ToString();
        mExpLab.text = exp.ToString();
    }

    void ShowStarEffect(int starCount)
    {
        // Counts other than 1 to 3 show nothing, and three stars need at least three entries in
        // mEffectList.
        switch (starCount)
        {
            case 1:
                mEffectList[0].SetActive(true);
                mWinAnimator.Play(mWinAnimName[0]);
                break;
            case 2:
                mEffectList[0].SetActive(true);
                mEffectList[1].SetActive(true);
                mWinAnimator.Play(mWinAnimName[1]);
                break;
            case 3:
                mEffectList[0].SetActive(true);
                mEffectList[1].SetActive(true);
                mEffectList[2].SetActive(true);
                mWinAnimator.Play(mWinAnimName[2]);
                break;
        }
    }

	#region bubttonclickEvent

	public void OnBack()
	{
		BattleScene.IsPause = false;
		BattleScene.UIManager.OnExist();
	}

	public void OnNextLevel()
	{
		BattleScene.IsPause = false;

		// The next level is the scene with the following ID; if no metadata exists for it, the
		// battle is only unpaused.
		int nextSceneID = mData.mID + 1;
		SceneMetaData metaData = SceneMetaDataManager.Instance.GetMetaData(nextSceneID);
		if (metaData == null)
			return;
		AppContext.PendingOpenSceneID = nextSceneID;
		AppContext.PendingOpenChapterID = metaData.mChapterID;
        GlobalUIManager.Instance.C2S_EnterGame(eEnterGameType.Normal);
	}

	public void OnReStart()
	{
		BattleScene.IsPause = false;

		BattleScene.UIManager.OnRestart();
	}
	#endregion

	public override void OnDestroy()
	{
		base.OnDestroy();

		mWin = null;
		mFail = null;
		mScoreLab = null;
		mCoinLab = null;
		mExpLab = null;
		mChariotHP = null;
		mChariotAC = null;
        mChariotSoldiers=null;
        mChariotLevel = null;
        mChariotExp = null;
        mProgress=null;

        mChariotTransform = null;
        mChariotModel = null;
        mLvTransform = null;
        mWinAnimator = null;

		mData = null;
        mObject = null;
        mEffectList.Clear();
        // Clearing the static callback here drops any callback that ShowGuide has not yet fired.
        mBattleResultCB=null;
	}
}
