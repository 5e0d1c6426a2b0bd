/*
 * Bootstraps the game from the first scene. Awake applies frame rate, sleep, FPS display and debug
 * console settings and registers the network error handler. Start then creates the persistent
 * pieces (AppContext, AudioManager and the GameApplication object) unless a GameApplication
 * already exists. GameApplication later calls LoadNextScene once its managers are ready.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// GameStarter
/// This script is used to initialize the game application object
/// </summary>
public class InitApp : MonoBehaviour
{
    public bool mLimitedFrame = false;
    public int mTargetFrameRate = 30;

    public bool mShowFPS = true;

    public bool mConsoleWindow = true;
    public bool mShowDebugInfo = true;

	void Awake()
	{
		if (mLimitedFrame)
		{
            Application.targetFrameRate = mTargetFrameRate;			
		}

		// -1 is Unity's SleepTimeout.NeverSleep, so the screen stays on.
		Screen.sleepTimeout = -1;

		// show the fps display
		if (mShowFPS)
		{
			PerformanceDisplay.Show();
		}

        DebugTracer.OUTPUT_TO_GAME_CONSOLE = mConsoleWindow;
        DebugTracer.OUTPUT_LOG_CONSOLE = mShowDebugInfo;
        if (mConsoleWindow)
        {
            ConsoleWindow console = ConsoleWindow.CreateConsoleWindow();
            GameObjectHelper.AddChild(transform, console.transform, true, true);        
		}
        Net.Instance.NetErrorCallback = NetErrorCallBack;
    }

	// Use this for initialization
	void Start()
	{
        // An existing GameApplication means bootstrapping already ran, so this copy removes
        // itself.
        if (null != GameApplication.Instance)
        {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);

		AppContext.Init();	

        AudioManager.Create();

        CheckFirstLogin();

		SDKManager.Instance.Init();
    }

    void CheckFirstLogin()
    {
        // The result is not used; the call only records the first-login key.
        InitApp.IsFirstLogin();

        CreateGameApp();
    }

	public static void LoadNextScene()
	{
        NetWriter.SetUrl(UrlMetaDataManager.Instance.GetUrl("LogicServer"));
		LoadingScene.Load(eGameScene.GS_LOGIN_SCENE);
    }

    public static void CreateGameApp()
    {
        GameObject go = new GameObject();
        // GameApplication's Awake runs during AddComponent and sets the name and tag. Its Start
        // later runs initialisation and loads the login scene.
        go.AddComponent<GameApplication>();   
        go.AddComponent<UIMainScene>();
        go.name = "GameApplication";
    }

    public void NetErrorCallBack(Net.eNetError nType, int actionId, string strMsg)
    {
        switch(nType)
        {
            // Timeout and connection failure freeze time and offer a return to login, while every
            // error type is logged.
            case Net.eNetError.eTimeOut:
            case Net.eNetError.eConnectFailed:
                {
                    UIMessage.ShowDialog(LocalizationHelper.GetValue("201800"), delegate()
                    {
                        GlobalUIManager.QuitLogin();
                    }
                    );
                    Time.timeScale = 0.0f;
                }
                break;
        }
        Debug.LogWarning(string.Format("Net error:{0}-{1}", actionId, strMsg));
    }

    /// <summary>
    /// True only when the key is absent, and the call then writes it, so it returns true at most
    /// once until the preference is deleted.
    /// </summary>
    public static bool IsFirstLogin()
    {
        if (PlayerPrefs.HasKey("FIRSTLOGIN_KEY") == false)
        {   // 第一次登陆
            PlayerPrefs.SetInt("FIRSTLOGIN_KEY", 1);
            return true;
        }

        return false;
    }
}
