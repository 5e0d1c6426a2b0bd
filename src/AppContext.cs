/*
 * Holds app-wide settings in static state: audio toggles and volumes, which write through to
 * PlayerPrefs on every set, plus pending chapter and scene IDs, the win flag, a UUID and the
 * screen-fit ratios. Init loads the audio settings from PlayerPrefs and fixes the locale, so it
 * has to run before those values are read. The current game scene is the only instance state and
 * is reached through the singleton holder. Changing it to a different scene calls a hook that logs
 * the swap.
 */
using System;
using UnityEngine;

public class AppContext : IU3dSingleton
{
    public const int MAX_WIDTH = 1280;
    private static bool mIsGameWin = false;
    private static bool mIsUseLocalGameData = false;
    private static string mLocalization = null;
    private static float musicVolume;
    private static bool music;
    private static bool mSound;
    private static float mSoundVolume;
    private static float adaptScreenType;
    private static float adaptScreenSize;
    /// <summary>
    /// Unlike the other fields this is per instance, so it is read and written through Instance.
    /// </summary>
    private eGameScene mGameScene = eGameScene.GS_MAIN_SCENE;
    /// <summary>
    /// Both pending IDs start at -1 and are only changed through their setters.
    /// </summary>
    private static int mPendingOpenChapterID = -1;
    private static int mPendingOpenSceneID = -1;

    public static bool mCanEnterGame = true;
    private static float defaultHeight = 640;
    private static float defaultWidth = 960;
    static string uuid = string.Empty;

    public static AppContext Instance
    {
        get
        {
            return U3dSingletonHolder.GetSingleton<AppContext>();

        }
    }

    public static bool Init()
    {
        // A missing key defaults to 1 for the toggles and 1.0 for the volumes, so audio starts
        // enabled. Assigning through the properties writes each value straight back to
        // PlayerPrefs.
        Music = PlayerPrefs.GetInt("music", 1) == 1;
        Sound = PlayerPrefs.GetInt("sound", 1) == 1;
        MusicVolume = PlayerPrefs.GetFloat("musicVolume", 1.0f);
        SoundVolume = PlayerPrefs.GetFloat("soundVolume", 1.0f);

        //设置地区
        Localization = "zh_cn";
        // The stored language is overwritten with the same value on every Init.
        PlayerPrefs.SetString("language", "zh_cn");
        return true;
    }

    public static int PendingOpenChapterID
    {
        get { return mPendingOpenChapterID; }
        set { mPendingOpenChapterID = value; }
    }

    public static int PendingOpenSceneID
    {
        get { return mPendingOpenSceneID; }
        set { mPendingOpenSceneID = value; }
    }

    public static bool IsGameWin
    {
        get { return mIsGameWin; }
        set { mIsGameWin = value; }
    }
    public static bool IsUseLocalGameData
    {
        get { return mIsUseLocalGameData; }
        set { mIsUseLocalGameData = value; }
    }
    private static string Localization
    {
        get { return mLocalization; }
        set { mLocalization = value; }
    }
    public static string LoadingLevelName { get; set; }
    public static float MusicVolume
    {
        get { return musicVolume; }
        set
        {
            musicVolume = value;
            PlayerPrefs.SetFloat("musicVolume", musicVolume);
        }
    }
    public static bool Music
    {
        get { return music; }
        set
        {
            music = value;
            PlayerPrefs.SetInt("music", music ? 1 : 0);
        }
    }
    public static bool Sound
    {
        get { return mSound; }
        set
        {
            mSound = value;
            PlayerPrefs.SetInt("sound", mSound ? 1 : 0);
        }
    }
    public static float SoundVolume
    {
        get { return mSoundVolume; }
        set
        {
            mSoundVolume = value;
            PlayerPrefs.SetFloat("soundVolume", mSoundVolume);
        }
    }
    public static float DefaultHeight
    {
        get
        {
            return defaultHeight;
        }
    }

    public static float DefaultWidth
    {
        get
        {
            return defaultWidth;
        }
    }
    public static float AdaptScreenType
    {
        get
        {
            return adaptScreenType;
        }
        set
        {
            adaptScreenType = value;
        }
    }
    /// <summary>
    /// The scale factor is the larger of the two ratios between the default size and the actual
    /// screen size.
    /// </summary>
    public static float AdaptScreenSize
    {
        get
        {
            // Zero means not yet computed, so the first read computes the value and caches it. On
            // a 1920x1080 screen, 640/1080 ≈ 0.593 and 960/1920 = 0.5. Height is not less than
            // width, so the size is 0.593 and the type is 2. When the width ratio is larger, the
            // type is 1.
            if (adaptScreenSize == 0)
            {
                float height = DefaultHeight / Screen.height;
                float width = DefaultWidth / Screen.width;
                if (height < width)
                {
                    AdaptScreenSize = width;
                    AdaptScreenType = 1f;
                }
                else
                {
                    AdaptScreenSize = height;
                    AdaptScreenType = 2f;
                }

            }
            return adaptScreenSize;
        }
        set
        {
            adaptScreenSize = value;
        }
    }

    public static string UUID
    {
        get { return uuid; }
        set { uuid = value; }
    }

    public eGameScene GameScene
    {
        get
        {
            return mGameScene;
        }
        set
        {
            // Assigning the scene the context already holds does not call the hook.
            eGameScene oldScene = mGameScene;
            mGameScene = value;
            if (oldScene != value)
                OnGameSceneSwapped(oldScene, value);
        }
    }

    private void OnGameSceneSwapped(eGameScene oldScene, eGameScene newScene)
    {
        Debug.Log(string.Format("=>OnGameSceneSwapped({0},{1})", oldScene, newScene));
    }

}
