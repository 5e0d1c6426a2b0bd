/*
 * Drives one battle skill slot: locked, empty or filled, with a radial cooldown, a forbid marker
 * and an optional use-duration countdown. Init picks the state from the skill ID. For
 * Skill_Strengthen skills it ties the slot to the player's marine whose gun carries that skill, or
 * marks the slot forbidden when none does. A use duration started by StartUseCD ends either when
 * its timer runs out or when ShowItemNum gets zero, and both then start the regular cooldown
 * through StartCD. Update advances both timers unless the battle is paused.
 */
using UnityEngine;


public class UIRoleItem : UIBaseItem
{
    public UISprite mSkillIcon;

    public UISprite mSkillCD;

    public UISprite mForbidSprite;

    public UILabel mUseValue;

    public UILabel mUseCDLab;

    public UISprite mItemIcon;

    public UILabel mItemNum;

    public GameObject mRoleEffect;

    public GameObject mSkillEffect;

    public GameObject mVirusSprite;

    public GameObject mLock;

    /// <summary>
    /// Set only by Init for strengthen skills; otherwise it keeps any earlier value.
    /// </summary>
    public IPlayerSkill mSkill;

    /// <summary>
    /// Set when no marine carries the strengthen skill and while a use duration runs; StartCD and
    /// Init clear it.
    /// </summary>
    public bool mIsLock;

    /// <summary>
    /// Runs each time StartCD runs; Init resets it to null, so it must be assigned after Init.
    /// </summary>
    public VoidDelegate mStartCDCB;

    [HideInInspector]
    public int mSkillID = 0;

    [HideInInspector]
    public int mSkillLevel = 0;

    [HideInInspector]
    public int mVirusesNum = 0;

    [HideInInspector]
    public bool mIsCD = false;

    private float mCoolDownTime;

    private float mTimer = 0;

    private float mUseCDTimer = 0;

    /// <summary>
    /// True while a use duration runs; during that time CheckSkillActive ignores calls that do not
    /// pass isForbid.
    /// </summary>
    private bool mCDFlag = false;

    void Update()
    {
        if (BattleScene.IsPause)
        {
            return;
        }

        UpdateSkillCD();
    }

    public void Init(int slot, int index, int level)
    {        
        mIsCD = false;
        mIsLock = false;
        mSkillID = index;
        mSkillLevel = level;
        mStartCDCB = null;
        mSkillCD.gameObject.SetActive(false);

        // -1 and 0 only change visibility; the cost and cooldown values keep what an earlier Init
        // set.
        switch(index)
        {
            // 加锁
            case -1:
                mLock.gameObject.SetActive(true);
                mVirusSprite.SetActive(false);
                mSkillIcon.gameObject.SetActive(false);
                mUseValue.gameObject.SetActive(false);
                break;
            // 空
            case 0:
                mLock.gameObject.SetActive(false);
                mVirusSprite.SetActive(false);
                mSkillIcon.gameObject.SetActive(false);
                mUseValue.gameObject.SetActive(false);
                break;
            default:
                {
                    mLock.gameObject.SetActive(false);
                    mVirusSprite.SetActive(true);
                    mSkillIcon.gameObject.SetActive(true);
                    mUseValue.gameObject.SetActive(true);

                    SkillAppearanceData data = SkillAppearanceDataManager.Instance.GetMetaData(index, level);
                    SkillConfigData skillConfig = SkillConfigDataManager.Instance.GetMetaData(index, level);
                    // If either lookup fails, the icon objects are visible but keep their earlier
                    // sprite and cost text.
                    if (null == data || null == skillConfig)
                    {
                        return;
                    }

                    mVirusesNum = skillConfig.mVirusesNum;
                    
                    mUseValue.text = mVirusesNum.ToString();

                    // 技能CD时间
                    mCoolDownTime = skillConfig.mCDType != SkillConfigData.eCDType.AtOnce ? skillConfig.mCoolDown + skillConfig.mSkillDuration : skillConfig.mCoolDown;

                    mSkillIcon.spriteName = data.mSkillIcon;
                    mItemIcon.spriteName = data.mSkillIcon;

                    // 加锁技能
                    if (skillConfig.mSkillType == SkillConfigData.eSkillType.Skill_Strengthen)
                    {
                        // 加锁技能属枪械所有
                        foreach (IPlayerSkill skill in Player.GetPlayer.mMarineList)
                        {
                            // The first marine whose gun matches is used, and the slot is shown
                            // unforbidden with the type-1 sprite.
                            if (skill.mGunData.mStrengthenSkillID == index)
                            {
                                mSkill = skill;
                                CheckSkillForbid(false, 1);
                                return;
                            }

                        }

                        // 未上阵枪械
                        CheckSkillForbid(true, 1);
                        mIsLock = true;
                    }
                }
                break;
        }
        
        
    }

    // 设置技能是否激活
    public void CheckSkillActive(bool isActive, bool isForbid = false)
    {
        // 加锁技能 特定时间不可设为激活
        if (mCDFlag && !isForbid)
        {
            // ShowItemNum and UpdateSkillCD clear mCDFlag before they call StartCD, so its
            // switch-off is not ignored here.
            return;
        }

        if (mSkillEffect.activeSelf != isActive)
        {
            mSkillEffect.SetActive(isActive);
        }
    }
    
    // 检查禁止标志位
    public void CheckSkillForbid(bool isForbid, int type = 0)
    {
        // Type 0 sets one sprite and switches the effect off when forbidden; type 1 only swaps the
        // sprite; any other type keeps the current sprite.
        switch (type)
        {
            case 0:
                mForbidSprite.spriteName = "UI_TY_icon_jinzhi";
                if (isForbid)
                {
                    CheckSkillActive(false);
                }
                break;
            case 1:
                mForbidSprite.spriteName = "UI_TY_icon_chazi";
                break;
        }
        


        if (isForbid)
        {
            mForbidSprite.gameObject.SetActive(true);
        }
        else
        {
            // During cooldown the effect is left as it is. Otherwise it lights only when the viral
            // value covers the cost; e.g. 30 against a cost of 25 lights it.
            if (!mIsCD)
            {
                CheckSkillActive(Player.GetPlayer.Viral >= mVirusesNum);
                
            }

            mForbidSprite.gameObject.SetActive(false);
        }
    }

    // 开始冷却
    public void StartCD()
    {
        CheckSkillActive(false);
        mSkillCD.gameObject.SetActive(true);
        mSkillCD.fillAmount = 1;
        mTimer = 0;
        mIsCD = true;
        mIsLock = false;

        // 发起CD后的回调
        if (mStartCDCB != null)
        {
            mStartCDCB();
        }
    }

    // 开始使用冷却
    public void StartUseCD(float timer)
    {
        mIsLock = true;
        CheckSkillActive(true);
        mUseCDTimer = timer;
        // F0 rounds to whole seconds; e.g. 4.6 shows 5.
        mUseCDLab.text = mUseCDTimer.ToString("F0");
        mUseCDLab.gameObject.SetActive(true);
        mCDFlag = true;
    }

    // 刷新物品数量
    public void ShowItemNum(int num)
    {
        // A count of zero or less ends the use duration at once, the same way an expired timer
        // does.
        if (num > 0)
        {
            mItemNum.text = "x" + num;
            mItemIcon.gameObject.SetActive(true);
        }
        else
        {
            // 开始技能CD
            mCDFlag = false;
            StartCD();
            mUseCDLab.gameObject.SetActive(false);

            // 隐藏
            mItemIcon.gameObject.SetActive(false);
        }
    }

    // 更新自己
    private void UpdateSkillCD()
    {
        // 更新持续时间
        if (mCDFlag)
        {
            // The check runs before the decrement, so the cooldown starts on the first frame after
            // the timer has dropped to zero or below.
            if (mUseCDTimer <= 0)
            {
                mCDFlag = false;
                StartCD();
                mUseCDLab.gameObject.SetActive(false);

                // 隐藏
                mItemIcon.gameObject.SetActive(false);
            }
            mUseCDTimer -= Time.deltaTime;
            mUseCDLab.text = mUseCDTimer.ToString("F0");
        }

        // 更新技能冷却
        if (!mIsCD)
        {
            return;
        }

        mTimer += Time.deltaTime;

        // When the cooldown ends, the effect is judged again against the player's current viral
        // value.
        if (mTimer >= mCoolDownTime)
        {
            mIsCD = false;

            CheckSkillActive(Player.GetPlayer.Viral >= mVirusesNum);
            mSkillCD.fillAmount = 0;
            mTimer = 0f;
            mSkillCD.gameObject.SetActive(false);
        }

        // The fill falls from 1 toward 0; e.g. 3 s into a 12 s cooldown gives 0.75.
        mSkillCD.fillAmount = 1 - mTimer / mCoolDownTime;
    }


    void OnDestroy()
    {
        mSkillIcon = null;
        mSkillCD = null;
        mUseValue = null;
        mRoleEffect = null;
        mSkillEffect = null;
    }

    
}
