/*
 * Lazily created singleton that runs the newbie guide sequence. Init reads the player's saved
 * guide ID, loads the next guide's metadata, and attaches GuideLevelManager and/or GuideUIManager
 * to one GameObject kept across scene loads. Step components call back here to open the shared
 * guide panel and to advance through CheckNextGuide. CheckGuideFinish reports progress to the
 * server, and GuideFinish moves to the following guide or, when none exists, destroys the object
 * and drops the singleton.
 */
using UnityEngine;

public class GuideManager
{
    private static GuideManager instance;

    public bool mIsInGuide;
    private GameObject mGuideManagerObj;
    private UIGuidePanel mUIGuidePanel;
    private GuideLevelManager mGuideLevelManager;
    private GuideUIManager mGuideUIManager;
    private GuideMetaData mGuideData;
    /// <summary>
    /// Guide metadata ID, set as the saved mNewbieGuideID plus one; it starts at -1 before Init
    /// runs.
    /// </summary>
    private int mGuideIndex = -1;

    public static GuideManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GuideManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// 调试模式
    /// </summary>
    /// <param name="id"></param>
    public void Debug(int id)
    {
        // Loads a guide by ID directly instead of from saved progress; it only restarts step
        // components that Init already attached.
        mGuideData = GuideMetaDataManager.Instance.GetMetaData(id);
        if (mGuideData == null)
        {
            return;
        }
        InitGuideData();
        CheckGuideStart();
    }

    /// <summary>
    /// 重置
    /// </summary>
    public void Clear()
    {
        if (null != mGuideManagerObj)
        {
            GameObject.Destroy(mGuideManagerObj);
        }
        mGuideData = null;
    }

    /// <summary>
    /// 初始化管理信息
    /// </summary>
    public void Init()
    {
        // Example: a saved ID of 0 gives index 1, so the guide after the last finished one is
        // loaded; the -1 check returns only when the saved ID is -2.
        mGuideIndex = PlayerDataManager.Instance.mPlayerData.mNewbieGuideID + 1;
        if (mGuideIndex == -1)
        {
            return;
        }
        mGuideData = GuideMetaDataManager.Instance.GetMetaData(mGuideIndex);
        if (mGuideData == null)
        {
            return;
        }
        mGuideManagerObj = new GameObject("GuideManager");
        // Kept across scene loads so the step components survive scene changes.
        Object.DontDestroyOnLoad(mGuideManagerObj);
        mIsInGuide = true;
        // Level guides get both step components, so level steps can hand off to UI steps; UI
        // guides get only the UI component.
        switch (mGuideData.mType)
        {
            case GuideMetaData.eGuideType.Level:
                {
                    mGuideLevelManager = mGuideManagerObj.AddComponent<GuideLevelManager>();
                    mGuideUIManager = mGuideManagerObj.AddComponent<GuideUIManager>();
                }
                break;
            case GuideMetaData.eGuideType.UI:
                {
                    mGuideUIManager = mGuideManagerObj.AddComponent<GuideUIManager>();
                }
                break;
        }
        InitGuideData();
    }

    /// <summary>
    /// 初始化每一步引导数据
    /// </summary>
    public void InitGuideData()
    {
        if (null != mGuideLevelManager)
        {
            mGuideLevelManager.Init(mGuideData.mStartGuideID);
        }
        if (null != mGuideUIManager)
        {
            mGuideUIManager.Init(mGuideData.mStartGuideID);
        }
    }

    /// <summary>
    /// 初始化界面的每一步引导数据
    /// </summary>
    /// <param name="stepID"></param>
    public void InitUIGuideData(int stepID)
    {
        if (null != mGuideUIManager)
        {
            mGuideUIManager.Init(stepID);
            mGuideUIManager.CheckGuideStart();
        }
    }
    /// <summary>
    /// 召唤引导窗口
    /// </summary>
    /// <param name="data"></param>
    public void OpenGuidePanel(GuideStepMetaData data)
    {
        if (null == mUIGuidePanel)
        {
            // The panel is created once and reused, and later calls only re-initialize it with the
            // new step.
            mUIGuidePanel = GameObjectHelper.Create<UIGuidePanel>(R.UI.MainUI.UIGuidePanel);
        }
        mUIGuidePanel.Init(data);
    }

    /// <summary>
    /// 检查引导开始状态
    /// </summary>
    public void CheckGuideStart()
    {
        if (null != mGuideLevelManager)
        {
            mGuideLevelManager.CheckGuideStart();
        }
        if (null != mGuideUIManager)
        {
            mGuideUIManager.CheckGuideStart();
        }
    }

    /// <summary>
    /// 检查下一步引导
    /// </summary>
    /// <param name="data"></param>
    public void CheckNextGuide(GuideStepMetaData data)
    {
        if (null != BattleScene.Instance)
        {
            // The battle is unpaused and skill callbacks are removed before the finish check, so
            // this also happens when the guide ends.
            BattleScene.Instance.UIBattleScene.RemoveSkillCB();
            BattleScene.Instance.mPause = false;
        }
        //每步引导是否结束
        if (CheckGuideFinish(data.mID, data.mNextID))
        {
            GuideFinish();
            return;
        }

        if (null != mGuideLevelManager)
        {
            mGuideLevelManager.CheckNextGuide();
        }
        if (null != mGuideUIManager)
        {
            mGuideUIManager.CheckNextGuide();
        }
    }

    /// <summary>
    /// 检查引导是否完成，并记录当前引导状态
    /// </summary>
    /// <param name="id"></param>
    /// <param name="nextID"></param>
    /// <returns></returns>
    public bool CheckGuideFinish(int id, int nextID)
    {
        // For these two next-step IDs the saved guide ID is overwritten with a fixed value and
        // sent instead of the usual record; neither ID is -1, so the method returns false for
        // them.
        if (nextID == 115)
        {
            Message_Guide msg = new Message_Guide()
            {
                mCurrTasksID = PlayerDataManager.Instance.mPlayerData.mNewbieGuideID = 5
            };
            Net.Instance.Send(msg);
        }
        else if (nextID == 303)
        {
            Message_Guide msg = new Message_Guide()
            {
                mCurrTasksID = PlayerDataManager.Instance.mPlayerData.mNewbieGuideID = 4
            };
            Net.Instance.Send(msg);
        }
        else if (id == mGuideData.mRecordGuideID)
        {
            RecordGuide();
        }
        // A next ID of -1 ends the current guide.
        if (nextID == -1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 记录引导进度
    /// </summary>
    public void RecordGuide()
    {
        // Reports the current guide's metadata ID, not the step ID, as progress.
        Message_Guide msg = new Message_Guide()
        {
            mCurrTasksID = mGuideData.mID
        };
        Net.Instance.Send(msg);
    }

    /// <summary>
    /// 引导结束
    /// </summary>
    void GuideFinish()
    {
        //自增引导
        PlayerDataManager.Instance.mPlayerData.mNewbieGuideID++;
        //检测是否还有下一个引导
        mGuideIndex = PlayerDataManager.Instance.mPlayerData.mNewbieGuideID + 1;
        // Example: after finishing with saved ID 1, the ID becomes 2 and guide 3 is looked up; a
        // null result means no guides remain.
        mGuideData = GuideMetaDataManager.Instance.GetMetaData(mGuideIndex);
        if (mGuideData == null)
        {
            if (null != mGuideManagerObj)
            {
                GameObject.Destroy(mGuideManagerObj);
            }
            mIsInGuide = false;
            // Dropping the singleton means the next Instance access builds a fresh manager with
            // mIsInGuide false.
            instance = null;
            GlobalUIManager.Instance.C2S_MailInfo();
            return;
        }
        //引导类型初始化
        switch (mGuideData.mType)
        {
            case GuideMetaData.eGuideType.Level:
                {
                    if (null == mGuideLevelManager)
                    {
                        // Only the level component is added or removed on a guide change; the UI
                        // component from the earlier guide is kept.
                        mGuideLevelManager = mGuideManagerObj.AddComponent<GuideLevelManager>();
                    }
                }
                break;
            case GuideMetaData.eGuideType.UI:
                {
                    if (null != mGuideLevelManager)
                    {
                        GameObject.Destroy(mGuideLevelManager);
                    }
                }
                break;
        }
        InitGuideData();
    }

    /// <summary>
    /// Without a panel the skill panel button is allowed; otherwise the panel decides.
    /// </summary>
    public bool EnableSkillPanelBtn()
    {
        if (null == mUIGuidePanel)
        {
            return true;
        }
        return mUIGuidePanel.EnableSkillPanelBtn();
    }
}
