/*
 * Persistent application object that, on Start, initialises a fixed chain of data and platform
 * managers and then hands off to the login scene, or quits if any of them fails. While running, it
 * advances DateTimeHelper every frame. On Escape it shows a quit dialog and freezes game time
 * until the player confirms or cancels. The static Instance holds the current object, and InitApp
 * checks it to tell whether the application already exists.
 */
using UnityEngine;
using System.Timers;

/// <summary>
/// @class GameApplication
/// This class defines the main game application.
/// 1. initialize all the sub-system
/// 2. load the login scene
/// </summary>
public class GameApplication : MonoBehaviour
{
    public const string GAME_OBJECT_NAME = "GameApplication";
    public const string PREFAB_NAME = "ServicePrefabs/GameApplication";
    public const string TAG_NAME = "GameApplication";

    /// <summary>
    /// Set in Awake and cleared in OnDestroy only by the object that owns it.
    /// </summary>
    private static GameApplication __instance = null;
    public static GameApplication Instance
    {
        get { return __instance; }
    }
    /// <summary>
    /// Stops a dialog from opening on every frame while Escape is held, since GetKey is true on
    /// each of those frames.
    /// </summary>
    private bool mShowQuitWindow = false;
    /// <summary>
    /// The timeScale from before the dialog opened, restored by both dialog callbacks.
    /// </summary>
    private float mLastTimeScale;
    void OnDestroy()
    {
        // Only the registered object clears it, so destroying a duplicate does not lose the live
        // instance.
        if (this == __instance)
            __instance = null;
    }

    void Awake()
    {
        // A second object is reported but still replaces the first as the instance.
        if (null != __instance)
            Debug.LogError("GameApplication has already exist !");
        __instance = this;

        gameObject.name = GAME_OBJECT_NAME;
		gameObject.tag = TAG_NAME;

        DontDestroyOnLoad(this);
    }

    // Use this for initialization
    void Start()
    {
        //先初始化 再进入登录
        InitApplication();      
    }


    /// <summary>
    /// LoadNextScene reads the server URL from UrlMetaDataManager, so it must run only after
    /// InitApplication_Imp has initialised the managers. Application.Quit is ignored in the Editor,
    /// so a failure there just leaves the scene without loading login.
    /// </summary>
    public void InitApplication()
    {
        if (!InitApplication_Imp())
        {
            Application.Quit();
        }
        else
        {
            InitApp.LoadNextScene();
        }


    }
	// Update is called once per frame
    void Update()
    {
        // Called every frame, including while the quit dialog holds timeScale at 0.
        DateTimeHelper.Update();
        if (Input.GetKey(KeyCode.Escape))
        {
            if (!mShowQuitWindow)
            {
                UIMessage.ShowDialog(LocalizationHelper.GetValue("DialogText09"), QuitGame, CancleQuit);
                mLastTimeScale = Time.timeScale;
                mShowQuitWindow = true;
                // Freezes scaled time, which also stops anything driven by Time.deltaTime, such as
                // MusicItem fades.
                Time.timeScale = 0.0f;
				Debug.Log("SignOut");
            }

        }
    }
    public void CancleQuit()
    {
        Time.timeScale = mLastTimeScale;
        mShowQuitWindow = false;
    }
    public void QuitGame()
    {
        Time.timeScale = mLastTimeScale;
        mShowQuitWindow = false;
        Application.Quit();
    }
    private bool InitApplication_Imp()
    {
        if (!InitSubSystem())
        {
            Debug.LogError("Fail to InitSubSystem.");
            return false;
        }

        Debug.Log("=> All subsystem has been inited succeed.");
        return true;
    }

    /// <summary>
    /// Each manager's Init runs in this order, and the first false return stops the chain. Managers
    /// after it stay uninitialised and the caller quits. MusicPathMetaDataManager and
    /// UrlMetaDataManager are set up here before audio items and LoadNextScene read them.
    /// </summary>
    private bool InitSubSystem()
    {
        //GameConfig
        Debug.Log("=> GameApplication.InitSubSystem()");
        if (!GameConfigMetaDataManager.Instance.Init())
        {
            return false;
        }
        if (!LocalizationMetaDataManager.Instance.Init())
        {
            return false;
        }
        if (!PlatformMetaDataManager.Instance.Init())
        {
            return false;
        }
		if (!PlatformManager.Instance.Init())
		{
			return false;
		}

		if (!MonsterMetaDataManager.Instance.Init())
        {
            return false;
        }
		if (!MonsterAIMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!MonsterAppearanceManager.Instance.Init())
		{
			return false;
		}
		if (!ChapterMetaDataManager.Instance.Init())
		{
			return false;
		}

        if (!SceneMetaDataManager.Instance.Init())
        {
            return false;
        }
		if (!GeneratorMetaDataManager.Instance.Init())
		{
			return false;
		}

		if (!ChariotMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!SkillConfigDataManager.Instance.Init())
		{
			return false;
		}
		if (!SkillAppearanceDataManager.Instance.Init())
		{
			return false;
		}
		if (!ShopMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!SkillSetConfigDataManager.Instance.Init())
		{
			return false;
		}
		if (!BuffConfigDataManager.Instance.Init())
		{
			return false;
		}
		if (!CombatItemMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!PlayerDataManager.Instance.Init())
		{
			return false;
		}
		if (!SkillDeblockingDataManager.Instance.Init())
		{
			return false;
		}
		if (!AnimationMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!CameraMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!EquipMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!GuideMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!GuideStepMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!MusicPathMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!VitalityMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!LoottableMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!CameraShakeMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!UrlMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!SignMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!MailMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!MarineMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!HelpMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!GunsMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!GunsDetailMetaDataManager.Instance.Init())
		{
			return false;
		}
		if (!GoodsMetaDataManager.Instance.Init())
		{
			return false;
		}


		return true;
    }
}
