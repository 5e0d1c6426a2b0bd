/*
 * Runs the battle HUD. It shows the level name, the monster count, and the animated viral and HP
 * bars, and it flies viral pickups to a collection point before crediting them to the player. It
 * also handles teammate skills, the drag skill, items, purchases and the pause or result overlays.
 * Viral is the shared currency: each use path spends it through Player.OnUseViral, then
 * CheckProgressBar redraws the segments and re-checks which skills may glow. AddSkills turns a
 * skill config into timed UseSkillData entries queued in BattleScene, and CreateSkill builds the
 * skill object for one entry. InitSkillData must run before any method that loops over mRoleList.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 战斗界面
/// </summary>
public class UIBattleScene : UIManager
{
    public const string UIPATH = "UI/MainUI/UIBattleScene";

    /// <summary>
    /// Fixed skill ID handed to the drag-skill item by InitDragSkillData.
    /// </summary>
    private const int nDragSkillID = 555555;

    public UILabel mLevelName;

    public UILabel mWaveLabel;

    public UIPausePanel mPausePanel;

    public UIRoleItem mRoleItem;

    public UILabel mViraLable;

    public UISprite mViralSlider;

    public UISprite mHUDSlider;

    public GameObject mFlyPosition;

    public UICountDown mCountDown;

    public UILabel mViralNumLab;

    public UILabel mHurtNumLab;

    public System.Collections.Generic.List<GameObject> mProgressEffect;

    public System.Collections.Generic.List<GameObject> mRoleContainer;

    public UIButton mPauseButton;

    public UISprite mSkillIcon;

    public UILabel mSkillNum;

    public UIDragSkillItem mDragSkillItem;

    /// <summary>
    /// Filled by InitSkillData from the first role container; OnHideEffect, CheckSkillEffect and
    /// CheckSkillForbid loop over it.
    /// </summary>
    private UIRoleItem[] mRoleList;

    /// <summary>
    /// Floating "+n" labels, newest at index 0, capped at three by ShowViralNum.
    /// </summary>
    private System.Collections.Generic.List<GameObject> mViralNumList;

    /// <summary>
    /// Floating "-n" labels, newest at index 0, capped at three by ShowHurtNum.
    /// </summary>
    private System.Collections.Generic.List<GameObject> mHurtNumList;

    /// <summary>
    /// Set when a Skill_Controller skill is used; while true UseSkill rejects every other
    /// controller skill until SetSkillFlag(false) clears it.
    /// </summary>
    public bool mSkillFlag; // 同类型技能只能有一个

    public IPlayerSkill mCurrentSkill;

    public IPlayerSkill mCurrentActiveSkill;

    public UIBattleResult mBattleResult;

    /// <summary>
    /// Role item whose controller, heal, strengthen or other skill was used last; CreateSkill links
    /// it to new skills and AddSkillCB attaches callbacks to it.
    /// </summary>
    private UIRoleItem mCurrentItem;

    /// <summary>
    /// Goods item from the last OnUseItem call, read later by the buy dialogs, the network messages
    /// and UseItemSunccess.
    /// </summary>
    private UIGoodsItem mCurrentPropItem;

    private void Start()
    {
        mViralNumList = new System.Collections.Generic.List<GameObject>();
        mHurtNumList = new System.Collections.Generic.List<GameObject>();
        transform.position = UIPositionDefine.UIBattleScene;
        if (null == mWaveLabel)
        {
            Debug.LogError("mWaveLabel is NULL");
        }

        mLevelName.text = BattleScene.Instance.SceneMetaData.mName;
        // Projects the player's head into screen space, then into UI-camera world space, so the HP
        // bar's parent sits over the head.
        Vector3 pos = Camera.main.WorldToScreenPoint(Player.GetPlayer.mHeadPoint.position);
        mHUDSlider.transform.parent.position = GlobalUIManager.Instance.GetUICamera().ScreenToWorldPoint(pos);
        mHUDSlider.transform.parent.gameObject.SetActive(true);
        // Cleared per battle so that OpenFailWindow and CheckSkillEffect are not blocked by a win
        // from an earlier battle.
        AppContext.IsGameWin = false; //重置游戏结束判断
    }

    public void SetWave(int current, int max)
    {
    }

    public void SetMonsterCount(int current, int max)
    {
        if (null == mWaveLabel)
        {
            return;
        }

        // For example current 3 and max 10 show "3/10".
        mWaveLabel.text = string.Format("{0}/{1}", current, max);
    }

    public void SetViral(float viral, float maxViral)
    {
        // Tweens the fill over one second toward the ratio; viral 30.7 of 100 aims at 0.307, while
        // the label truncates to "30/100".
        DOTween.To(() => mViralSlider.fillAmount,x => mViralSlider.fillAmount = x,viral / maxViral,1f);
        int num = (int)viral;
        mViraLable.text = num + @"/" + maxViral;
        // Every viral change also redraws the progress segments and the skill glows.
        CheckProgressBar();
    }

    public void SetHUD(float hp, float maxHP)
    {
        // Same one-second ratio tween as the viral bar, applied to HP.
        DOTween.To(() => mHUDSlider.fillAmount, x => mHUDSlider.fillAmount = x, hp / maxHP, 1f);
    }

    public void InitCountDown()
    {
        mCountDown.gameObject.SetActive(true);
    }

    public void InitSkillData()
    {
        // Only the first container is searched, and it must hold at least MAX_MY_SKILL_COUNT role
        // items, because index i is used directly.
        mRoleList = mRoleContainer[0].GetComponentsInChildren<UIRoleItem>();

        int[] localSkillList = PlayerDataManager.Instance.mPlayerData.mSkillSlots;
        // Local game data takes skill IDs and levels from the daily config; otherwise the skill
        // slots are used, each with the player's stored level.
        if (AppContext.IsUseLocalGameData)
        {
            Message_Login.DailyConfig info = PlayerDataManager.Instance.mPlayerData.GetCurrentDailyInfo();
            for (int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; i++)
            {
                mRoleList[i].Init(i, info.SkillIDList[i], info.SkillLevelList[i]);
            }
        }
        else
        {
            for (int i = 0; i < GameConfig.MAX_MY_SKILL_COUNT; i++)
            {
                int nSkillLevel = PlayerDataManager.Instance.mPlayerData.GetSkillLevel(localSkillList[i]);
                mRoleList[i].Init(i, localSkillList[i], nSkillLevel);
            }
        }
    }

    public void InitDragSkillData()
    {
        if (null == mDragSkillItem)
        {
            return;
        }

        mDragSkillItem.Init(nDragSkillID);
    }

    public void InitItemData()
    {
        // Takes the first UIGoodsItem under this panel; SetButtonEnable uses the same lookup.
        var item = GetComponentInChildren<UIGoodsItem>();
        item.Init();
    }

    public void CreateViralEffect(Vector3 pos, eViralType type,int num)
    {
        UIViralItem effect = null;
        // Any other viral type leaves effect null, and the method logs and returns.
        switch (type)
        {
            case eViralType.Small: //少量病毒
                effect = GameObjectHelper.Create<UIViralItem>(R.Effect.ui.BD_shiguan_ui_effect);
                break;
            case eViralType.Big: //大量病毒
                effect = GameObjectHelper.Create<UIViralItem>(R.Effect.ui.BD_shiguan_ui_effect_big);
                break;
        }
        if (null == effect)
        {
            LoggerHelper.Error("Fail to Find ViralEffect");
            return;
        }
        GameObjectHelper.AddChild(transform,effect.transform,true);
        // pos is a screen coordinate; it is turned into UI world space and z is zeroed to keep the
        // effect on the UI plane.
        var uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
        var worldPos = uiCamera.ScreenToWorldPoint(pos);
        worldPos.z = 0;
        effect.transform.position = new Vector3(worldPos.x,worldPos.y,worldPos.z);
        // The flag says whether the effect is in the bottom band, at or below -0.7 times the main
        // camera's orthographic size (size 5 gives -3.5). Only effects above that band get the
        // tween below, which waits 0.5 s, moves for 1 s and then calls OnEffectFinish.
        effect.Init(mFlyPosition,num,(worldPos.y <= -0.7f*Camera.main.orthographicSize));
        if (worldPos.y > -0.7f*Camera.main.orthographicSize)
        {
            effect.transform.DOMove(mFlyPosition.transform.position,1f).
            SetDelay(0.5f).
            SetEase(Ease.InCubic).
            OnComplete(() =>
            {
                OnEffectFinish(effect.gameObject,num);
            });
        }
    }

    public void OnEffectFinish(GameObject obj,int num)
    {
        // Destroys the flying effect, shows a burst at the fly position, credits num viral,
        // redraws the bar and shows "+num".
        Destroy(obj);
        var effect = GameObjectHelper.InstantiatePrefab("Effect/ui/BD_baozha_ui_effect");
        GameObjectHelper.AddChild(mFlyPosition.transform,effect.transform,true);
        Player.GetPlayer.AddViral(num);
        SetViral(Player.GetPlayer.Viral, Player.GetPlayer.MaxViral);
        ShowViralNum(num);
        //音效
        AudioManager.PlaySound("211",0);
    }

    public void ShowViralNum(int num)
    {
        // New labels are inserted at index 0, so index 2 is the oldest; it is destroyed first so
        // that at most three labels remain.
        if (mViralNumList.Count == 3)
        {
            Destroy(mViralNumList[2]);
            mViralNumList.Remove(mViralNumList[2]);
        }
        // A clone of the template label is animated; the template stays in place as the source for
        // later clones.
        UILabel obj = Instantiate(mViralNumLab);
        obj.text = @"+" + num;
        var tween = obj.GetComponent<TweenAlpha>();
        GameObjectHelper.AddChild(mViralNumLab.transform.parent, obj.transform, true);
        mViralNumList.Insert(0, obj.gameObject);
        FixViralNumPos();
        obj.gameObject.SetActive(true);
        tween.PlayForward();
    }

    public void ShowHurtNum(float num)
    {
        // Same three-label cap as ShowViralNum, with the oldest label at index 2.
        if (mHurtNumList.Count == 3)
        {
            Destroy(mHurtNumList[2]);
            mHurtNumList.Remove(mHurtNumList[2]);
        }
        UILabel obj = Instantiate(mHurtNumLab);
        obj.text = @"-" + num;
        var tween = obj.GetComponent<TweenAlpha>();
        GameObjectHelper.AddChild(mHurtNumLab.transform.parent, obj.transform, true);
        mHurtNumList.Insert(0, obj.gameObject);
        FixHurtNumPos();
        tween.PlayForward();
    }


    /// <summary>
    /// 刷新病毒数字显示
    /// </summary>
    private void FixViralNumPos()
    {
        for (var i = 0; i < mViralNumList.Count; i++)
        {
            // The newest label goes to (-95,-15) and each older one shifts by +10 x and -15 y, so
            // index 2 lands at (-75,-45).
            mViralNumList[i].transform.DOLocalMove(new Vector3(-95f + 10f * i, -15f - 15f * i, 0f), 0.1f);
        }
    }


    private void FixHurtNumPos()
    {
        for (var i = 0; i < mHurtNumList.Count; i++)
        {
            // The newest label goes to (0,17) and each older one shifts by +15 x and +20 y, so
            // index 2 lands at (30,57).
            mHurtNumList[i].transform.DOLocalMove(new Vector3(0f + 15f * i, 17f + 20f * i, 0f), 0.1f);
        }
    }

    private void CheckProgressBar()
    {
        // Each 20% of max viral lights one effect: 45 of 100 gives 0.45/0.2 = 2.25, truncated to
        // 2, so the first two effects are active.
        float f = Player.GetPlayer.Viral / Player.GetPlayer.MaxViral / 0.2f;
        int num = (int) f;
        for (int i = 0; i < mProgressEffect.Count; i++)
        {
            mProgressEffect[i].SetActive(i < num);
        }
        // Also refreshes the teammate glows and the drag-skill button, so callers of SetViral get
        // both.
        CheckSkillEffect();
        CheckDragSkillActive();
    }

    private void OnDestroy()
    {
        mWaveLabel = null;
        mPausePanel = null;
        mRoleItem = null;
        mRoleContainer = null;
        mViralSlider = null;
        mHUDSlider = null;
        mFlyPosition = null;
        mProgressEffect = null;
        mDragSkillItem = null;
        mRoleList = null;
    }

    /// <summary>
    /// 设置物品按钮是否可用
    /// </summary>
    public void SetButtonEnable(bool b)
    {
        // Works on the first UIGoodsItem under this panel.
        var item = GetComponentInChildren<UIGoodsItem>();
        item.SetEnabled(b);
        // The collider follows b.
        item.GetComponent<BoxCollider>().enabled = b;
    }

    //胜利界面
    public void OpenWinWindow(Message_BattleResult.MessageResult message)
    {
        OpenBattleResult(true, message);
    }

    //失败界面
    public void OpenFailWindow()
    {
        // After a win the fail window is suppressed, so a late fail cannot replace the result.
        if (AppContext.IsGameWin)
        {
            return;
        }
        OpenBattleResult(false);
    }

    //开启新主角界面
    public void OpenNewRolePanel(int nRoleID, Message_BattleResult.MessageResult message)
    {
        // The drag-skill button and all teammate glows are hidden before any overlay opens; the
        // pause panel and both result windows do the same.
        SetDragSkillButton(false);
        OnHideEffect();
        var rolePanel = GameObjectHelper.Create<UINewRolePanel>("UI/MainUI/UINewRolePanel");
        if (null != rolePanel)
        {
            rolePanel.InitRole(nRoleID, 1, message);
        }
        GameObjectHelper.AddChild(transform, rolePanel.transform, true);
    }

    //网络较差界面
    public void ShowNetWorkPanel(Message_BattleResult msg)
    {
        SetDragSkillButton(false);
        OnHideEffect();
        var panel = GameObjectHelper.Create<UINetWorkPanel>("UI/MainUI/UINetWorkPanel");
        if (null == panel)
        {
            return;
        }
        panel.Init(msg);
        GameObjectHelper.AddChild(transform, panel.transform, true);
    }

    //开启结算界面
    public void OpenBattleResult(bool isWin)
    {
        // Overload for callers that have no server result; it passes an empty message.
        OpenBattleResult(isWin, new Message_BattleResult.MessageResult());
    }

    public void OpenBattleResult(bool isWin, Message_BattleResult.MessageResult message)
    {
        SetDragSkillButton(false); ;
        OnHideEffect();
        var result = GameObjectHelper.Create<UIBattleResult>("UI/MainUI/UIBattleResult");
        if (null != result)
        {
            result.Init(isWin, message);
        }
        GameObjectHelper.AddChild(transform, result.transform, true);
    }

    // 隐藏所有队友技能的光效
    public void OnHideEffect()
    {
        // Turns each role's glow off with the same arguments CheckSkillEffect uses for locked
        // roles.
        for (int i = 0; i < mRoleList.Length; i++)
        {
            mRoleList[i].CheckSkillActive(false,true);
        }
    }

    //病毒聚集队友光效;队友可使用提示
    public void CheckSkillEffect()
    {
        // After a win the glows are left as they are.
        if (AppContext.IsGameWin)
        {
            return;
        }
        // There are three role states. A role in CD has its glow off, but its button follows
        // whether viral covers mVirusesNum. A locked role has both glow and button off. A ready
        // role has both following viral; for example viral 40 against a cost of 50 turns both off.
        for (int i = 0; i < mRoleList.Length; i++)
        {
            if (mRoleList[i].mIsCD)
            {
                mRoleList[i].CheckSkillActive(false, false);
                GlobalUIManager.Instance.OnButtonActive(mRoleList[i].mSkillIcon.GetComponent<UIButton>(), Player.GetPlayer.Viral >= mRoleList[i].mVirusesNum);
            }
            else if (mRoleList[i].mIsLock)
            {
                mRoleList[i].CheckSkillActive(false,true);
                GlobalUIManager.Instance.OnButtonActive(mRoleList[i].mSkillIcon.GetComponent<UIButton>(), false);
            }
            else
            {
                mRoleList[i].CheckSkillActive(Player.GetPlayer.Viral >= mRoleList[i].mVirusesNum, false);
                GlobalUIManager.Instance.OnButtonActive(mRoleList[i].mSkillIcon.GetComponent<UIButton>(), Player.GetPlayer.Viral >= mRoleList[i].mVirusesNum);
            }
        }
    }

    //使用队友技能
    public void UseSkill(UIRoleItem item)
    {
        // Each guard returns before OnUseViral, so nothing is spent for a null or locked item, a
        // shortfall in viral or a missing config.
        if (null == item)
        {
            return;
        }

		if (item.mIsLock) 
		{
			return;
		}

        if (Player.GetPlayer.Viral < item.mVirusesNum)
        {
            return;
        }

        SkillConfigData skillData =
            SkillConfigDataManager.Instance.GetMetaData(item.mSkillID, item.mSkillLevel);
        if (skillData == null)
        {
            return;
        }
        // 同类型技能只能使用一个
        if (skillData.mSkillType == SkillConfigData.eSkillType.Skill_Controller)
        {
            if (mSkillFlag)
            {
                return;
            }
        }

        // The branches below run only when OnUseViral returns true.
        if (Player.GetPlayer.OnUseViral(item.mVirusesNum))
        {
            // A controller skill sets the flag, records the item and forbids the other controller
            // roles. Heal, strengthen and other types only record the item and do not start the CD
            // here. Every remaining type starts its CD at once.
            if (skillData.mSkillType == SkillConfigData.eSkillType.Skill_Controller)
            {
                if (mSkillFlag)
                {
                    return;
                }
                mSkillFlag = true;
                mCurrentItem = item;
                CheckSkillForbid(true, item);
            }
            else if (skillData.mSkillType == SkillConfigData.eSkillType.Skill_RecoverHP
                     || skillData.mSkillType == SkillConfigData.eSkillType.Skill_Strengthen
                     || skillData.mSkillType == SkillConfigData.eSkillType.Skill_Other)
            {
                mCurrentItem = item;
            }
            else
            {
                item.StartCD();
            }
            // Kept so that CreateSkill can hand it to strengthen skills as mMarine.
            mCurrentSkill = item.mSkill;
            AddSkills(skillData);
            CheckProgressBar();
        }
    }

    //添加技能使用事件
    public void AddSkillCB(VoidDelegate cb)
    {
        // Does nothing until UseSkill has recorded an item.
        if (null != mCurrentItem)
        {
            mCurrentItem.mStartCDCB = cb;
        }
    }

    //删除技能使用事件
    public void RemoveSkillCB()
    {
        if (null != mCurrentItem)
        {
            mCurrentItem.mStartCDCB = null;
        }
    }

    //判断是否禁止使用该技能 
    public void CheckSkillForbid(bool isForbid, UIRoleItem item)
    {
        // When forbidding, the triggering item is skipped; when lifting, every unlocked controller
        // role is updated, that item included. Locked roles and roles without a config are always
        // skipped.
        for (int i = 0; i < mRoleList.Length; i++)
        {
            if (isForbid && mRoleList[i] == item)
            {
                continue;
            }

            if (mRoleList[i].mIsLock)
            {
                continue;
            }

            SkillConfigData skillData =
                SkillConfigDataManager.Instance.GetMetaData(mRoleList[i].mSkillID, mRoleList[i].mSkillLevel);
            if (skillData == null)
            {
                continue;
            }
            // 同类型技能只能使用一个
            if (skillData.mSkillType == SkillConfigData.eSkillType.Skill_Controller)
            {
                // 禁止使用
                mRoleList[i].CheckSkillForbid(isForbid,0);
            }
        }
    }

    //设置技能使用标记
    public void SetSkillFlag(bool flag)
    {
        mSkillFlag = flag;
    }

    //使用滑动技能
    public void UseDragSkill(UIDragSkillItem item)
    {
        if (null == item)
        {
            return;
        }

        if (Player.GetPlayer.Viral < item.mVirusesNum)
        {
            return;
        }

        // The drag skill's config is always looked up at level 1.
        SkillConfigData skillData =
            SkillConfigDataManager.Instance.GetMetaData(item.mSkillID, 1);
        if (skillData == null)
        {
            return;
        }

        // After spending, the skill is queued, its CD starts, and the bar and button states are
        // refreshed.
        if (Player.GetPlayer.OnUseViral(item.mVirusesNum))
        {
            AddSkills(skillData);
            item.StartCD();
            CheckProgressBar();
            CheckDragSkillActive();
            CheckSkillEffect();
        }
    }

    //使用物品
    public void OnUseItem(UIGoodsItem item)
    {
        // Items work only after the countdown has set IsGameStart and before the game ends.
        if (BattleScene.Instance.GameOver)
        {
            return;
        }
        if (!BattleScene.IsGameStart)
        {
            return;
        }
        // Stored before the metadata checks, because the buy dialogs and UseItemSunccess read it
        // later.
        mCurrentPropItem = item;
        if (mCurrentPropItem.mMetaData == null)
        {
            return;
        }
        SkillConfigData skillData = SkillConfigDataManager.Instance.GetMetaData(mCurrentPropItem.mMetaData.mItemID, 1);
        if (skillData == null)
        {
            return;
        }
        int num = PlayerDataManager.Instance.mPlayerData.GetGoodsCount(mCurrentPropItem.mMetaData.mItemID);
        // With stock in hand, a use request goes to the server. Otherwise, if the item's currency
        // covers its price, the buy dialog opens; if not, a dialog offering currency opens. For
        // example, a 100-Coin item with 80 gold opens the currency dialog.
        if (num > 0)
        {
            SendMessage_UseItem();
        }
        else
        {
            if ((mCurrentPropItem.mMetaData.mMoneyType == eMoneyType.Coin 
                && PlayerDataManager.Instance.mPlayerData.mGold >= mCurrentPropItem.mMetaData.mPrice) 
                || (mCurrentPropItem.mMetaData.mMoneyType == eMoneyType.Jewel
                && PlayerDataManager.Instance.mPlayerData.mJewel >= mCurrentPropItem.mMetaData.mPrice))
            { 
                OnHideEffect();
                OpenBuyItemPanel();
            }
            else
            { 
                OnHideEffect();
                OpenBuyJewelOrGoldPanel();
            }
        }
    }

    public void UseItemSunccess()
    {
        if (null == mCurrentPropItem)
        {
            return;
        }


        // Queues the item's skill, starts the item's CD and removes one from stock when there is
        // any.
        SkillConfigData skillData = SkillConfigDataManager.Instance.GetMetaData(mCurrentPropItem.mMetaData.mItemID, 1);
        if (skillData == null)
        {
            return;
        }
        AddSkills(skillData);
        // An AtOnce CD lasts mCoolDown alone; otherwise the duration is added, so a cooldown of 10
        // with a duration of 5 gives 15 s.
        float fTime = skillData.mCDType == SkillConfigData.eCDType.AtOnce
                          ? skillData.mCoolDown
                          : skillData.mCoolDown + skillData.mSkillDuration;
        mCurrentPropItem.StartCD(fTime);
        // 在已有物品数量删减1
        if (PlayerDataManager.Instance.mPlayerData.GetGoodsCount(mCurrentPropItem.mMetaData.mItemID) > 0)   // one bought and used at once was never in stock
            PlayerDataManager.Instance.mPlayerData.AddGoodsNum(mCurrentPropItem.mMetaData.mItemID, -1);

    }

    //使用技能
    public void OnUseSkill(int index)
    {
        if (BattleScene.Instance.GameOver)
        {
            return;
        }

        if (PlayerDataManager.Instance == null)
        {
            return;
        }

        if (PlayerDataManager.Instance.mPlayerData == null)
        {
            return;
        }

        int nSkillID = PlayerDataManager.Instance.mPlayerData.GetSkillID(index);
        int nLevel = PlayerDataManager.Instance.mPlayerData.GetSkillLevel(nSkillID);
        // A skill ID of -1 or 0 means the slot is empty and nothing is cast.
        if (nSkillID == -1 || nSkillID == 0)
        {
            return;
        }
        SkillConfigData data = SkillConfigDataManager.Instance.GetMetaData(nSkillID, nLevel);
        if (data == null)
        {
            Debug.LogError("Fail to Find SkillConfig MetaData " + nSkillID);
            return;
        }

        AddSkills(data);
        PlayerDataManager.Instance.mPlayerData.UseSkill(index);
        // Skill items are matched to index by hierarchy order; the CD starts only if that many
        // items exist.
        UISKillItem[] skillItems = GetComponentsInChildren<UISKillItem>();
        if (skillItems.Length > index)
        {
            float fTime = data.mCDType == SkillConfigData.eCDType.AtOnce
                  ? data.mCoolDown
                  : data.mCoolDown + data.mSkillDuration;
            skillItems[index].StartCD(fTime);
        }
    }

    public void AddSkills(SkillConfigData data)
    {
        // One coordinate is needed per cast; with fewer, nothing is queued.
        if (data.mCoordinate.Count < data.mSkillCount)
        {
            LoggerHelper.Error("Fail Find Skill Position");
            return;
        }
        // The first cast is timed at the current RunTime and each later one adds mIntervalTime;
        // count 3 with an interval of 0.5 at time 10 gives 10, 10.5 and 11.
        float time = BattleScene.Instance.RunTime;
        for (int i = 0; i < data.mSkillCount; i++)
        {
            UseSkillData skill = new UseSkillData();
            skill.nID = data.mSkillID;
            skill.nLevel = data.mSkillLevel;
            skill.mTime = time;
            // A coordinate of -1 picks a random x inside the i-th of mSkillCount equal slices of 0
            // to 1; with count 2 and i = 1 that is 0.5 to 1.0.
            if (data.mCoordinate[i] == -1)
            {
                skill.mPosX = Random.Range((float) i/data.mSkillCount, (float) (i + 1)/data.mSkillCount);
            }
            else
            {
                skill.mPosX = data.mCoordinate[i];
            }
            BattleScene.Instance.AddSkill(skill);
            time += data.mIntervalTime;
        }
    }

    /// <summary>
    /// 创建技能
    /// </summary>
    public void CreateSkill(UseSkillData data)
    {
        // Builds the skill object for one UseSkillData entry, parents it under PlayerSkillNode,
        // then removes the entry from BattleScene's queue.
        SkillConfigData skillData = SkillConfigDataManager.Instance.GetMetaData(data.nID, data.nLevel);
        if (skillData == null)
        {
            Debug.LogError("Fail to Find SkillConfig MetaData " + data.nID);
            return;
        }
        mCurrentActiveSkill = PlayerSkillFactory.Create(skillData.mSkillType);
        if (null != mCurrentActiveSkill)
        {
            mCurrentActiveSkill.Init(skillData.mSkillID, skillData.mSkillLevel, data.mPosX);
            mCurrentActiveSkill.mSkillItem = mCurrentItem;
        }
        if (skillData.mSkillType == SkillConfigData.eSkillType.Skill_Strengthen)
        {
            mCurrentActiveSkill.mMarine = mCurrentSkill;
        }
        GameObjectHelper.AddChild(PlayerSkillNode.mInstance.mTransform, mCurrentActiveSkill.transform, true);
        BattleScene.Instance.RemoveSkill(data);
    }

    #region Pause Panel
    /// <summary>
    /// 退出战斗
    /// </summary>
    public void OnExist()
    {
        // Resets the tween time scale, which the pause panel sets to 0, before loading the level
        // scene.
        DG.Tweening.DOTween.timeScale = 1f;
        LoadingScene.Load(eGameScene.GS_LEVEL_SCENE);
    }

    public void OpenPausePanel()
    {
        SetDragSkillButton(false);
        OnHideEffect();
        mPausePanel.gameObject.SetActive(true);
        BattleScene.IsPause = true;
        // Freezes every DOTween tween, including the HUD bar tweens, until HidePausePanel or a
        // scene change sets the scale back to 1.
        DG.Tweening.DOTween.timeScale = 0f;
        mPausePanel.Init();
    }

    public void HidePausePanel()
    {
        // The glows and the drag button were hidden when the panel opened, so they are
        // re-evaluated on resume.
        CheckDragSkillActive();
        CheckSkillEffect();
        mPausePanel.gameObject.SetActive(false);
        BattleScene.IsPause = false;
        DG.Tweening.DOTween.timeScale = 1f;
    }
    /// <summary>
    /// 继续
    /// </summary>
    public void OnContinue()
    {
        HidePausePanel();
    }
    /// <summary>
    /// 重玩
    /// </summary>
    public void OnRestart()
    {
        DG.Tweening.DOTween.timeScale = 1f;
        // The game is re-entered only if metadata exists for the pending scene ID.
        var data = SceneMetaDataManager.Instance.GetMetaData(AppContext.PendingOpenSceneID);
        if (data == null)
        {
            return;
        }
        GlobalUIManager.Instance.C2S_EnterGame(eEnterGameType.Normal);
    }
    #endregion

    //打开购买物品窗口
    public void OpenBuyItemPanel()
    {
        // The game pauses while the dialog is open; the confirm and cancel callbacks for this
        // dialog both unpause.
        BattleScene.IsPause = true;
        if (null == mCurrentPropItem)
        {
            return;
        }
        string dialog = LocalizationHelper.GetValue("DialogText07");
        // The format arguments are the price, the currency name, a quantity of 1 and the item
        // name.
        dialog = string.Format(dialog, mCurrentPropItem.mMetaData.mPrice, 
            GlobalUIManager.Instance.GetCoinStr(mCurrentPropItem.mMetaData.mMoneyType), 
            1, 
            mCurrentPropItem.mMetaData.mName);
        UIMessage.ShowDialog(dialog, BuyItemCallBack, CancleCallBack);
    }

    public void OpenBuyJewelOrGoldPanel()
    {
        BattleScene.IsPause = true;
        if (null == mCurrentPropItem)
        {
            return;
        }
        string dialog = LocalizationHelper.GetValue("DialogText02");
        dialog = string.Format(dialog, GlobalUIManager.Instance.GetCoinStr(mCurrentPropItem.mMetaData.mMoneyType));
        UIMessage.ShowDialog(dialog, BuyJewelOrGoldCallBack, CancleCallBack);
    }

    private void BuyJewelOrGoldCallBack()
    {
        if (null == mCurrentPropItem)
        {
            return;
        }
        // Opens the shop tab that matches the item's currency.
        if (mCurrentPropItem.mMetaData.mMoneyType == eMoneyType.Coin)
        {
            GlobalUIManager.Instance.OpenShopPanel(eShopTagType.Tag_Coin);
        }
        else if (mCurrentPropItem.mMetaData.mMoneyType == eMoneyType.Jewel)
        {
            GlobalUIManager.Instance.OpenShopPanel(eShopTagType.Tag_Jewel);
        }
    }
    //购买物品确认
    private void BuyItemCallBack()
    {
        SendMessage_BuyItem();
        BattleScene.IsPause = false;
    }

    private void CancleCallBack()
    {
        BattleScene.IsPause = false;
    }

    //设置是否可以滑屏打僵尸
    public void SetDragSkillButton(bool visible)
    {
        if (null != mDragSkillItem)
        {
            mDragSkillItem.CheckSkillActive(visible);
        }
    }

    public void CheckDragSkillActive()
    {
        // The drag skill is offered only when viral exactly equals its maximum.
        if (Player.GetPlayer.Viral == Player.GetPlayer.MaxViral)
        {
            SetDragSkillButton(true);
        }
        else
        {
            SetDragSkillButton(false);
        }
    }

    //向服务器发送使用物品数据
    private void SendMessage_UseItem()
    {
        Message_UseItem message = new Message_UseItem();
        message.mItemID = mCurrentPropItem.mMetaData.mItemID;
        Net.Instance.Send(message);
    }

    //向服务器发送购买数据
    private void SendMessage_BuyItem()
    {
        Message_BuyUseItem message = new Message_BuyUseItem();
        // The buy message carries mID, while SendMessage_UseItem sends mItemID.
        message.mItemID = mCurrentPropItem.mMetaData.mID;
        Net.Instance.Send(message);
    }
}
