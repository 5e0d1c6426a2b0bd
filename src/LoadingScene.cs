/*
 * Drives the loading screen. On Start it asks CreatureManager to prepare every monster the pending
 * scene needs, advances a slider as each creature finishes, and switches to the battle scene once
 * all are done. The static Load method maps a scene type to a scene name and loads that scene.
 */
using UnityEngine;
/// <summary>
/// 游戏场景跳转管理
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public UISprite mSlider;

    private int mProgress = 0;
    private int mMaxCount = 0;
    private int mCurrentCount = 0;

    void Awake()
    {
    }

    void Start()
    {
        var monsters = PrepareLoadingData.CalcMonsterDataInScene(AppContext.PendingOpenSceneID);
        foreach (var item in monsters)
        {
            mMaxCount += item.Value;
            CreatureManager.Instance.PropareCreature(item.Key, item.Value, OnFinishCreateOneCreature);
        }
        // With no monsters, no callback will ever arrive, so the battle scene loads directly. This
        // also keeps OnFinishCreateOneCreature from dividing by zero.
        if (mMaxCount == 0)
        {
            LoadingScene.Load(eGameScene.GS_BATTLE_SCENE);
        }
    }

    void OnFinishCreateOneCreature()
    {
        mCurrentCount++;
        // Uses an integer percentage: 3 of 8 creatures gives 300 / 8 = 37, a fill of 0.37.
        ProgressChanged(mCurrentCount * 100 / mMaxCount);
        if (mCurrentCount >= mMaxCount)
        {
            LoadingScene.Load(eGameScene.GS_BATTLE_SCENE);
        }
    }

    void ProgressChanged(int progress)
    {
        mProgress = progress;
        mSlider.fillAmount = mProgress / 100f;
    }
    /// <summary>
    /// 
    /// 根据场景类型,加载需要的场景
    /// </summary>
    static public bool Load(eGameScene sceneType)
    {
        AppContext.Instance.GameScene = sceneType;

        // Unused assets are released and a garbage collection is forced before the new scene
        // loads.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();

        switch (sceneType)
        {
            case eGameScene.GS_MAIN_SCENE:
                Application.LoadLevel("MainScene");
                return true;
            case eGameScene.GS_BATTLE_SCENE:
                Application.LoadLevel("BattleScene");
                return true;
            case eGameScene.GS_LEVEL_SCENE:
                Application.LoadLevel("LevelScene");
                return true;
            case eGameScene.GS_LOADING_SCENE:
                Application.LoadLevel("Loading");
                return true;
            case eGameScene.GS_LOGIN_SCENE:
                Application.LoadLevel(PlatformManager.Instance.mLoginSceneName);
                return true;
            case eGameScene.GS_LOGIN_SCENE_SDK:
                Application.LoadLevel("Login_FB_VK");
                return true;
        }
        // An unlisted scene type returns false, but GameScene has already been set and the memory
        // cleanup has already run.
        return false;
    }

}
