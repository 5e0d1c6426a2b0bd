/*
 * Walks a chain of guide steps taken from GuideStepMetaDataManager and opens each step's panel
 * through GuideManager. A step opens either at once or when a new-role or battle-result screen
 * calls back. Init selects the current step, CheckGuideStart runs it, and CheckNextGuide moves to
 * mNextID. The chain stops once a lookup returns null.
 */
using UnityEngine;

public class GuideUIManager : MonoBehaviour 
{
    public bool mStartDebug = false;
    GuideStepMetaData mCurrentData;
    UIGuidePanel mGuidePanel;

    /// <summary>
    /// Setting mStartDebug in the inspector fires one debug run of mDebugID and then clears the
    /// flag.
    /// </summary>
    void Update()
    {
        if (mStartDebug)
        {
            mStartDebug = false;
            GuideManager.Instance.Debug(mDebugID);
        }            
    }

    public int mDebugID=1;
  
    public void Init(int id)
    {
        mCurrentData = GuideStepMetaDataManager.Instance.GetMetaData(id);
    }
    public void CheckGuideStart()
    {
        if (mCurrentData == null)
        {
            return;
        }
        CheckGuide();
    }

    public void CheckNextGuide()
    {
        if (mCurrentData == null)
        {
            return;
        }
        Init(mCurrentData.mNextID);
        // Invoke finds CheckGuide by its name, so renaming that method silently stops the chain.
        this.Invoke("CheckGuide", 0.01f);
    }
    void CheckGuide()
    {
        if (mCurrentData == null)
        {
            return;
        }
 
        // A trigger condition not listed here leaves the step waiting and opens nothing.
        switch (mCurrentData.mTriggerCondition)
        {
  
            case GuideStepMetaData.eTriggerCondition.Auto:
                ExcuteGuide();
                break;
            case GuideStepMetaData.eTriggerCondition.GetNewRole:
                UINewRolePanel.mGetNewRoleCB = RecordGuide;
                break;
            case GuideStepMetaData.eTriggerCondition.BattleResult:
                UIBattleResult.mBattleResultCB = RecordGuide;
                break;
        }
     }
    void ExcuteGuide()
    {
        GuideManager.Instance.OpenGuidePanel(mCurrentData);
    }
    void RecordGuide()
    {
        GuideManager.Instance.RecordGuide();
        GuideManager.Instance.OpenGuidePanel(mCurrentData);
    }    
}
