/*
 * Drives the in-battle steps of a level guide. Init loads one step's metadata into mCurrentData,
 * and CheckGuideStart or CheckNextGuide then polls CheckGuide every 0.2 seconds. Once that step's
 * trigger holds, polling stops and GuideManager either opens the guide panel after an optional
 * delay or takes the step into the UI guide flow.
 */
using UnityEngine;
using System.Collections;

public class GuideLevelManager : MonoBehaviour
{
    private GuideStepMetaData mCurrentData;
    private UIGuidePanel mGuidePanel;

    public void Init(int id)
    {
        mCurrentData = GuideStepMetaDataManager.Instance.GetMetaData(id);
    }

    public void CheckGuideStart()
    {
        if (mCurrentData == null || null == BattleScene.Instance)
        {
            return;
        }
        // Polling starts only when the scene being opened is the newbie guide level, and the pause
        // and battle buttons are disabled first.
        if (AppContext.PendingOpenSceneID == GameConfig.NEWBIE_LEVEL_GUIDEID)
        {
            BattleScene.Instance.UIBattleScene.mPauseButton.enabled = false;
            BattleScene.Instance.UIBattleScene.SetButtonEnable(false);
            InvokeRepeating("CheckGuide", 0.2f, 0.2f);
        }
    }

    public void CheckNextGuide()
    {
        if (mCurrentData == null || null == BattleScene.Instance)
        {
            return;
        }
        // If the next ID yields no metadata, the first poll cancels itself and the chain ends.
        Init(mCurrentData.mNextID);
        InvokeRepeating("CheckGuide", 0.2f, 0.2f);
    }

    void CheckGuide()
    {
        if (mCurrentData == null)
        {
            CancelInvoke("CheckGuide");
            return;
        }
        switch (mCurrentData.mTriggerCondition)
        {
            case GuideStepMetaData.eTriggerCondition.Auto:
                {
                    StartCoroutine(WaitForDoSomething(0));
                    CancelInvoke("CheckGuide");
                }
                break;
            case GuideStepMetaData.eTriggerCondition.Monster:
                {
                    if (BattleScene.Instance.mWaveID >= mCurrentData.mWave)
                    {
                        // Monster steps delay the panel by mTriggerConditionParam seconds, while
                        // Virals uses that same value as a Viral threshold and opens at once.
                        StartCoroutine(WaitForDoSomething(mCurrentData.mTriggerConditionParam));
                        CancelInvoke("CheckGuide");
                    }
                }
                break;
            case GuideStepMetaData.eTriggerCondition.Virals:
                {
                    if (BattleScene.Instance.mWaveID >= mCurrentData.mWave 
                        && Player.GetPlayer.Viral >=mCurrentData.mTriggerConditionParam)
                    {
                        StartCoroutine(WaitForDoSomething(0));
                        CancelInvoke("CheckGuide");
                    }
                }
                break;
            case GuideStepMetaData.eTriggerCondition.GetNewRole:
            case GuideStepMetaData.eTriggerCondition.BattleResult:
                {
                    GuideManager.Instance.InitUIGuideData(mCurrentData.mID);
                    CancelInvoke("CheckGuide");
                }
                break;
        }
    }

    IEnumerator WaitForDoSomething(float time)
    {
        yield return new WaitForSeconds(time);
        // mCurrentData is read after the wait, so the panel shows whichever step is current when
        // the delay ends.
        BattleScene.Instance.mPause = mCurrentData.mIsPause;
        if (mCurrentData.mID == 107)
        {
            BattleScene.Instance.UIBattleScene.SetButtonEnable(true);
        }
        GuideManager.Instance.OpenGuidePanel(mCurrentData);
    }
}
