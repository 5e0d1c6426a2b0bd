/*
 * Draws one tutorial step: a backing overlay, a highlight mask over a named UI object, optional
 * tips, an effect and a second mask. It also wires the step's completion condition so the guide
 * can advance. Init only stores the step and raises mIsDraw; the next LateUpdate does the drawing,
 * once per Init. When the condition fires, OnNextEvent clears triggers, the effect and all
 * overlays, then passes the step to GuideManager.CheckNextGuide. Steps 114, 211, 212 and 302 take
 * special paths, chosen by ID.
 */
using UnityEngine;

public class UIGuidePanel : MonoBehaviour 
{
    public GameObject mBack;
    public GameObject mMask;
    public GameObject mMask2;
    public GameObject mTips;
    public BoxCollider mSpriteBox;

    public Camera mGuideCamera;

    public UILabel mTipsContent;

    /// <summary>
    /// Effect spawned for the current step; ClearData destroys it.
    /// </summary>
    private GameObject mButtonEffect;
    private GameObject mUIButton;

    private GuideStepMetaData mGuideStepData;
    private UIEventTrigger mEventTrigger;

    /// <summary>
    /// Set by Init and consumed by the next LateUpdate.
    /// </summary>
    private bool mIsDraw;

    void LateUpdate()
    {
        if (mIsDraw)
        {
            // Cleared first so the step draws only once per Init.
            mIsDraw = false;

            mBack.SetActive(true);
            this.gameObject.SetActive(true);

            // Enabled here. Click steps turn it off again in AddClickEvent, and step 302 does so
            // in InitUI.
            mSpriteBox.enabled = true;

            AddClickEvent();
            InitUI();
        }
    }

    public void Init(GuideStepMetaData data)
    {
        mIsDraw = true;
        mGuideStepData = data;        
    }

    private void InitUI()
    {
        // Both colliders are re-enabled on every step, which undoes step 302's disabling.
        mBack.GetComponent<BoxCollider>().enabled = true;
        mMask.GetComponent<BoxCollider>().enabled = true;

        if (!string.IsNullOrEmpty(mGuideStepData.mTipsContent))
        {
            SetTips(mGuideStepData.mTipsContent);
        }       

        if (!string.IsNullOrEmpty(mGuideStepData.mUIName))
        {
            // The target is found by name across the scene. Its world position goes to screen
            // space through the camera that renders it, then back to world space through the guide
            // camera, so the mask sits over it.
            mUIButton = GameObject.Find(mGuideStepData.mUIName);

            Vector3 position = Vector3.zero;
            if (mGuideStepData.mID == 114)
            {
                // Step 114's target is rendered by the message camera.
                position = GlobalUIManager.Instance.GetMessageCamera().WorldToScreenPoint(mUIButton.transform.position);
            }
            else
            {
                position = GlobalUIManager.Instance.GetUICamera().WorldToScreenPoint(mUIButton.transform.position);
            }
            mMask.transform.position = mGuideCamera.ScreenToWorldPoint(position);
            // mMaskSize holds the x and y scale.
            mMask.transform.localScale = new Vector3(mGuideStepData.mMaskSize[0], mGuideStepData.mMaskSize[1], 1);
            mMask.SetActive(true);

            if (!string.IsNullOrEmpty(mGuideStepData.mUIEffect))
            {
                mButtonEffect = GameObjectHelper.InstantiatePrefab(mGuideStepData.mUIEffect);
                GameObjectHelper.AddChild(this.transform, mButtonEffect.transform);
                mButtonEffect.transform.position = mGuideCamera.ScreenToWorldPoint(position);
                mButtonEffect.SetActive(true);
            }

            // A zero first width hides the second mask; otherwise the step sets its size and local
            // position.
            if (mGuideStepData.mMask2Size[0] == 0)
            {
                mMask2.SetActive(false);
            }
            else
            {
                mMask2.transform.localScale = new Vector3(mGuideStepData.mMask2Size[0], mGuideStepData.mMask2Size[1], 1.0f);
                mMask2.transform.localPosition = new Vector3(mGuideStepData.mMask2Position[0], mGuideStepData.mMask2Position[1], 0.0f);
                mMask2.SetActive(true);
            }            
        }        

        MeshRenderer renderer = mBack.GetComponent<MeshRenderer>();
        // Only alpha changes. It is 0.5 when mMaskFlag is set; otherwise it is 1/255, so the
        // backing is nearly invisible but still present.
        Color color = renderer.materials[0].GetColor("_TintColor");
        if (mGuideStepData.mMaskFlag)
        {
            renderer.materials[0].SetColor("_TintColor", new Color(color.r, color.g, color.b, 0.5f));
        }
        else
        {
            renderer.materials[0].SetColor("_TintColor", new Color(color.r, color.g, color.b, 1 / 255.0f));
        }

        // Steps 211 and 212 hide the backing entirely.
        if (mGuideStepData.mID == 211 || mGuideStepData.mID == 212)
        {
            mBack.SetActive(false);
        }

        // Step 302 turns off all three colliders and the skill panel's buttons; CheckSkillEquip
        // turns the buttons back on.
        if (mGuideStepData.mID == 302)
        {
            mSpriteBox.enabled = false;
            mBack.GetComponent<BoxCollider>().enabled = false;
            mMask.GetComponent<BoxCollider>().enabled = false;

            UISkillUpgradePanel.Instance.EnableBtn(false);
        }
    }

    private void SetTips(string content)
    {
        mTips.SetActive(true);
        mTipsContent.text = content;
    }

    private void AddClickEvent()
    {
        if (mGuideStepData == null)
        {
            return;
        }

        // Each completion condition hooks OnNextEvent in its own way.
        switch (mGuideStepData.mCompleteCondition)
        {
            case GuideStepMetaData.eCompleteCondition.Click:
                // Click: any click on the backing advances, and the sprite box is turned off.
                mEventTrigger = mBack.GetComponent<UIEventTrigger>();
                mEventTrigger.onClick.Clear();
                EventDelegate.Add(mEventTrigger.onClick, new EventDelegate.Callback(OnNextEvent));
                mSpriteBox.enabled = false;
                break;
            case GuideStepMetaData.eCompleteCondition.UIClick:
                // UIClick: a click on the mask replays the target button's first handler and then
                // advances.
                mEventTrigger = mMask.GetComponent<UIEventTrigger>();
                mEventTrigger.onClick.Clear();
                UIButton button = GameObject.Find(mGuideStepData.mUIName).GetComponent<UIButton>();
                if (null != button)
                {
                    if (mGuideStepData.mID == 211 || mGuideStepData.mID == 212)
                    {
                        // Steps 211 and 212 instead add a one-shot OnNextEvent to the button
                        // itself.
                        EventDelegate.Add(button.onClick, new EventDelegate.Callback(OnNextEvent), true);
                    }
                    else
                    {
                        EventDelegate.Add(mEventTrigger.onClick, button.onClick[0]);
                        EventDelegate.Add(mEventTrigger.onClick, new EventDelegate.Callback(OnNextEvent));
                    }
                }
                else
                {
                    // Without a UIButton, the target's UIEventTrigger provides the first handler,
                    // forwarded in the same way.
                    UIEventTrigger trigger = GameObject.Find(mGuideStepData.mUIName).GetComponent<UIEventTrigger>();
                    EventDelegate.Add(mEventTrigger.onClick, trigger.onClick[0]);
                    EventDelegate.Add(mEventTrigger.onClick, new EventDelegate.Callback(OnNextEvent));
                }                
                break;
            case GuideStepMetaData.eCompleteCondition.SkillInCD:
                // SkillInCD: the battle UI calls back to advance.
                BattleScene.Instance.UIBattleScene.AddSkillCB(OnNextEvent);                
                break;
            case GuideStepMetaData.eCompleteCondition.EquipRole:
                // EquipRole: the equip panel calls CheckRoleEquip, which advances only once its
                // test passes.
                UIChariotEquipPanel.Instance.mEquipCallback = CheckRoleEquip;
                break;
            case GuideStepMetaData.eCompleteCondition.GunData:
                mEventTrigger = mMask.GetComponent<UIEventTrigger>();
                mEventTrigger.onClick.Clear();
                UIButton button1 = GameObject.Find(mGuideStepData.mUIName).GetComponent<UIButton>();
                if (null != button1)
                {
                    // GunData: the mask forwards the click to the button, but the step advances
                    // when the upgrade panel invokes mGetGunLDataCB, not on the click itself.
                    UIRoleUpgradePanel.mGetGunLDataCB = OnNextEvent;
                    EventDelegate.Add(mEventTrigger.onClick, button1.onClick[0]);
                }
                break;
            case GuideStepMetaData.eCompleteCondition.EquipSkill:
                // EquipSkill: the skill panel calls CheckSkillEquip after equipping.
                UISkillUpgradePanel.Instance.mEquipCallback = CheckSkillEquip;
                break;
        }
    }

    private void OnNextEvent()
    {
        // Clears before notifying GuideManager, so the next step starts with hidden overlays and
        // empty triggers.
        ClearData();
        GuideManager.Instance.CheckNextGuide(mGuideStepData);
    }

    private void ClearData()
    {
        if (null != mEventTrigger)
        {
            // Drops forwarded handlers so they don't carry into the next step.
            mEventTrigger.onClick.Clear();
        }
        if (null != mButtonEffect)
        {
            Destroy(mButtonEffect);
        }

        mTips.SetActive(false);
        mBack.SetActive(false);
        mMask.SetActive(false);
        mMask2.SetActive(false);
    }

    private void CheckRoleEquip()
    {
        int[] slots = PlayerDataManager.Instance.mPlayerData.mSoldierSlots;
        // Advances only when the first two soldier slots both hold values above zero; the callback
        // is unhooked first so it fires once.
        if (slots[0] > 0 && slots[1] > 0)
        {
            UIChariotEquipPanel.Instance.mEquipCallback = null;
            OnNextEvent();
        }
    }

    private void CheckSkillEquip()
    {
        int[] slots = PlayerDataManager.Instance.mPlayerData.mSkillSlots;
        foreach (int s in slots)
        {
            // Advances when any skill slot holds 11006. It unhooks the callback and re-enables the
            // skill panel buttons that step 302 disabled.
            if (s == 11006)
            {
                UISkillUpgradePanel.Instance.mEquipCallback = null;
                UISkillUpgradePanel.Instance.EnableBtn(true);
                OnNextEvent();
                break;
            }
        }
    }

    public bool EnableSkillPanelBtn()
    {
        // False only during step 302; true with no step or with any other step.
        if (mGuideStepData == null)
        {
            return true;
        }

        if (mGuideStepData.mID == 302)
        {
            return false;
        }
        return true;
    }
}
