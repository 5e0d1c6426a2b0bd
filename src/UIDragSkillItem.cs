/*
 * Shows one usable battle skill with its icon, its viral cost and a radial cooldown with a
 * countdown label. Init loads the level-1 config and appearance data and takes the cooldown length
 * from the skill's buff duration. StartCD resets the timer, and Update counts it each frame until
 * the cooldown widgets are hidden again.
 */
using UnityEngine;

public class UIDragSkillItem : UIBaseItem
{
    public UISprite mSkillIcon;
    public UISprite mSkillCD;
    public UILabel mUseValue;
    public UILabel mCountDown;

    public GameObject mSkillEffect;

    [HideInInspector]
    public int mSkillID;
    [HideInInspector]
    public int mVirusesNum;

    private bool mIsCD = false;
    private float mCoolDownTime;
    private float mTimer = 0f;
	

    void Update()
    {
        UpdateCountDown();
    }

    public void Init(int nSkillID)
    {
        mSkillCD.gameObject.SetActive(false);
        mCountDown.gameObject.SetActive(false);
        mIsCD = false;
        mSkillID = nSkillID;

        SkillConfigData skillConfig = SkillConfigDataManager.Instance.GetMetaData(mSkillID, 1);
        // If either lookup fails, the icon, the cost and the cooldown length keep their earlier
        // values.
        if (null == skillConfig)
        {
            LoggerHelper.Error("Fail to Find SkillConfigData ID:" + mSkillID);
            return;
        }

        SkillAppearanceData data = SkillAppearanceDataManager.Instance.GetMetaData(mSkillID, 1);
        if (null == data)
        {
            LoggerHelper.Error("Fail to Find SkillAppearanceData ID:" + mSkillID);
            return;
        }

        mVirusesNum = skillConfig.mVirusesNum;

        mUseValue.text = mVirusesNum.ToString();

        mSkillIcon.spriteName = data.mSkillIcon;

        BuffConfigMetaData buffConfigData = BuffConfigDataManager.Instance.GetMetaData(skillConfig.mBuffId);
        if (null == buffConfigData)
        {
            // Without buff data, mCoolDownTime keeps its earlier value, which is 0 before any
            // complete Init.
            return;
        }

        // 技能冷却时间 同Buff持续时间
        mCoolDownTime = buffConfigData.mBuffDuration;
    }

    // 设置技能激活状态
    public void CheckSkillActive(bool isActive)
    {
        if (mSkillEffect.activeSelf != isActive)
        {
            mSkillEffect.SetActive(isActive);
        }
    }

    // 开始冷却
    public void StartCD()
    {
        mSkillCD.gameObject.SetActive(true);
        mCountDown.gameObject.SetActive(true);
        mSkillCD.fillAmount = 1;
        mTimer = 0;
        mIsCD = true;
    }

    // 更新自己
    private void UpdateCountDown()
    {
        // 更新技能冷却
        if (!mIsCD)
        {
            return;
        }

        mTimer += Time.deltaTime;

        // Once the elapsed time reaches the length, everything is reset; e.g. for a 5 s cooldown,
        // the frame at 5.02 s hides both widgets.
        if (mTimer >= mCoolDownTime)
        {
            mIsCD = false;
            mSkillCD.fillAmount = 0;
            mTimer = 0f;
            mSkillCD.gameObject.SetActive(false);
            mCountDown.gameObject.SetActive(false);
        }

        // The label shows whole seconds left, truncated; e.g. 5 s with 1.7 s elapsed shows 3.
        mCountDown.text = ((int)(mCoolDownTime - mTimer)).ToString();
    }


    void OnDestroy()
    {
        mSkillIcon = null;
        mSkillCD = null;
        mUseValue = null;
        mCountDown = null;
        mSkillEffect = null;
    }
}
