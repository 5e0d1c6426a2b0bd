/*
 * Looks up platform metadata under a fixed key and turns the tag strings in its mLoginMode list
 * into boolean feature flags. Each flag is matched by the name of an enum member. Init has to run
 * first: until it does, and whenever no metadata is found (when it returns false), every flag
 * stays false. The single instance is created eagerly in a static field.
 */
using System;
using System.Collections.Generic;

public class PlatformManager
{
    public bool mEditor = false;
    public bool mLogin_FB = false;
    public bool mLogin_VK = false;
    public bool mPay_GooglePlay = false;
    public bool mStatistics_Parse = false;
    enum ePlatformTagDefine
    {
        Editor,
        FB,
        VK,
        GooglePlay,
        Parse,
    }
    enum eLoginSceneName
    {
        LoginScene,
        Login_FB_VK,
    }
    private const int EDITOR_KEY = 12010101;
    private const int RU_TEST = 12010301;
    public string mLoginSceneName = String.Empty;
    private static PlatformManager mInstance = new PlatformManager();
    public static PlatformManager Instance
    {
        get
        {
            return mInstance;
        }
    }
    public bool Init()
    {
        PlatformMetaData metaData = CurrentPlatformMetaData;
        if(metaData == null)
            return false;
        mEditor = IsContains(metaData.mLoginMode, ePlatformTagDefine.Editor);
        mLogin_FB = IsContains(metaData.mLoginMode, ePlatformTagDefine.FB);
        mLogin_VK = IsContains(metaData.mLoginMode, ePlatformTagDefine.VK);
        // The payment and statistics flags are also read from the mLoginMode list.
        mPay_GooglePlay = IsContains(metaData.mLoginMode, ePlatformTagDefine.GooglePlay);
        mStatistics_Parse = IsContains(metaData.mLoginMode, ePlatformTagDefine.Parse);
        CalcLoginName();
        return true;
    }
    public void CalcLoginName()
    {
        // The scene name is set to LoginScene no matter which flags are on.
        mLoginSceneName = eLoginSceneName.LoginScene.ToString();
    }
    /// <summary>
    /// A null list gives false. A tag matches only if a list entry equals the enum name exactly,
    /// case included.
    /// </summary>
    bool IsContains(List<string> pool, ePlatformTagDefine tag)
    {
        if(pool == null)
            return false;
        return pool.Contains(tag.ToString());
    }
    public static PlatformMetaData CurrentPlatformMetaData
    {
        get
        {
            return PlatformMetaDataManager.Instance.GetMetaData(RU_TEST);
        }
    }
}
