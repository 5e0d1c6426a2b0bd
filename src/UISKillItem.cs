/*
 * Shows one configured skill button with its icon, a radial cooldown overlay and an enabled state.
 * Init finds its slot through the UIButtonID on the same object and reads the skill ID from player
 * data. Empty or locked slots either show a fixed sprite or hide it. Filled slots take the level-1
 * appearance icon for both sprites. StartCD sets the cooldown length, and Update drains the
 * overlay and keeps the button component off until the time runs out.
 */
using UnityEngine;

public class UISKillItem : MonoBehaviour
{
    public UISprite mIcon;
    public UISprite mCDSprite;

    public UIButton mButton;

    private float mCDTime;
    private float mLastTime;

	public void Init()
    {
        UIButtonID mButtonID = GetComponent<UIButtonID>();
        if (null == mButtonID)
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

        int skillID = PlayerDataManager.Instance.mPlayerData.GetSkillID(mButtonID.mID);

        // -1 and 0 both mean no skill here; whether the slot is locked decides between showing the
        // fixed sprite and hiding the icon.
        if (skillID == -1 || skillID == 0)
        {
            if (null != mIcon)
            {
                if (PlayerDataManager.Instance.mPlayerData.IsSkillSlotLocked(mButtonID.mID))
                {
                    mIcon.gameObject.SetActive(true);
                    mIcon.spriteName = "UI_ZDCJ_suodingjineng";
                    mIcon.MakePixelPerfect();
                }
                else
                {
                    mIcon.spriteName = string.Empty;
                    mIcon.gameObject.SetActive(false);
                }
            }

            if (null != mCDSprite)
            {
                mCDSprite.spriteName = string.Empty;
                mCDSprite.gameObject.SetActive(false);
            }

            return;
        }

        if (null != mIcon)
        {
            mIcon.gameObject.SetActive(true);
        }

        if (null != mCDSprite)
        {
            mCDSprite.gameObject.SetActive(true);
        }

        SkillAppearanceData skillAppearance = SkillAppearanceDataManager.Instance.GetMetaData(skillID, 1);

        if (skillAppearance == null)
        {
            Debug.LogError("Fail to Find SkillAppearance MetaData " + skillID);
            return;
        }

        if (null != mIcon)
        {
            mIcon.spriteName = skillAppearance.mSkillIcon;
        }

        if (null != mCDSprite)
        {
            mCDSprite.spriteName = skillAppearance.mSkillIcon;
        }

	}

    public void StartCD(float length)
    {
        // Both get the same length: mCDTime is the divisor for the fill, and mLastTime counts
        // down.
        mLastTime = mCDTime = length;
        // A length of zero or less starts no countdown and leaves the fill as it was.
        if (null != mCDSprite && mCDTime > 0.0f)
        {
            mCDSprite.fillAmount = 1.0f;
        }
    }

    public void SetEnabled(bool bEnabled)
    {
        if (null != mButton)
        {
            mButton.isEnabled = bEnabled;
        }

        // Only the icon is tinted, gray when disabled and white when enabled; the CD sprite keeps
        // its color.
        Color color = !bEnabled ? Color.gray : Color.white;

        if (null != mIcon)
        {
            mIcon.color = color;
        }
    }

	void Update()
	{
	    if (mLastTime > 0.0f)
        {
            mLastTime -= Time.deltaTime;

            if(null != mCDSprite)
            {
                // The fill is the share of time left; e.g. 2 s left of 8 gives 0.25.
                mCDSprite.fillAmount = mLastTime / mCDTime;
            }

            if (null != mButton)
            {
                // The button component stays off for the whole cooldown and is switched back on
                // every frame after it ends.
                mButton.enabled = false;
            }
        }

        else if(null != mButton)
        {
            mButton.enabled = true;
        }
	}


    void OnDestroy()
    {
        mIcon = null;
        mCDSprite = null;
        mButton = null;
    }
}
