/*
 * Fills one property row of a skill card: the current value of the chosen property and, when a
 * next level exists, the change that level brings. The int type is cast to
 * SkillConfigData.eSkillProp. A value outside the four handled cases leaves the number and delta
 * texts unchanged.
 */
using UnityEngine;

public class UISkillPropItem : UIBaseItem
{
    public UILabel mNextProp;

    public void Init(SkillConfigData data, int type, string icon)
    {
        switch ((SkillConfigData.eSkillProp)type)
        {
            case SkillConfigData.eSkillProp.Attack:
                mNum.text = data.mSkillHurt.ToString();
                break;
            case SkillConfigData.eSkillProp.CoolDown:
                mNum.text = data.mCoolDown + "s";
                break;
            case SkillConfigData.eSkillProp.Duration:
                mNum.text = data.mSkillDuration + "s";
                break;
            case SkillConfigData.eSkillProp.Viruses:
                mNum.text = data.mVirusesNum.ToString();
                break;
        }
        mIcon.spriteName = icon;

        SkillConfigData nextData = SkillConfigDataManager.Instance.GetMetaData(data.mSkillID, data.mSkillLevel + 1);
        // The delta is shown only when a next level exists. Each case below narrows this further
        // to a positive change.
        mNextProp.gameObject.SetActive( nextData != null );

        if ( nextData != null)
        {
            switch ((SkillConfigData.eSkillProp)type)
            {
                case SkillConfigData.eSkillProp.Attack:
                    int tmpAttack = nextData.mSkillHurt - data.mSkillHurt;
                    mNextProp.text = "+" + tmpAttack;
                    mNextProp.gameObject.SetActive(tmpAttack > 0);
                    break;
                case SkillConfigData.eSkillProp.CoolDown:
                    // Cooldown and virus count improve when they drop, so the difference is
                    // current minus next. A cooldown going from 10 to 8 shows "-2s".
                    float tmpCD = data.mCoolDown - nextData.mCoolDown;
                    mNextProp.text = "-" + tmpCD + "s";
                    mNextProp.gameObject.SetActive(tmpCD > 0);
                    break;
                case SkillConfigData.eSkillProp.Duration:
                    float tmpDuration = nextData.mSkillDuration - data.mSkillDuration;
                    mNextProp.text = "+" + tmpDuration + "s";
                    mNextProp.gameObject.SetActive(tmpDuration > 0);
                    break;
                case SkillConfigData.eSkillProp.Viruses:
                    int tmpViruses = data.mVirusesNum - nextData.mVirusesNum;
                    mNextProp.text = "-" + tmpViruses;
                    mNextProp.gameObject.SetActive(tmpViruses > 0);
                    break;
            }
        }
    }
}
