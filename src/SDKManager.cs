using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;
using Prime31;

/// <summary>
/// Starts the third-party SDKs: analytics, the interstitial ads, the store's purchase answers and
/// the third-party logins.
/// </summary>
public class SDKManager
{
    private static SDKManager mInstance = new SDKManager();
    public static SDKManager Instance
    {
        get { return mInstance; }
    }

    public GoogleAds mGoogleAds = new GoogleAds();

    private bool mInited = false;
    private bool mVKInited = false;
    private VoidDelegate mOnLoginSuccess;

    /// <summary>
    /// Called once from InitApp.Start. The platform table is read later, by GameApplication, so the
    /// login SDK that the platform switches on is started when the player picks it.
    /// </summary>
    public void Init()
    {
        if (mInited)
        {
            return;
        }
        mInited = true;

        GameObject umeng = new GameObject("UmengManager");
        umeng.AddComponent<UmengManager>();
        GameObject.DontDestroyOnLoad(umeng);

        GoogleIABManager.purchaseSucceededEvent += PurchaseSucceeded;
        GoogleIABManager.purchaseFailedEvent += PurchaseFailed;
    }

    /// <summary>
    /// Logs in with the SDK of PlayerDataManager.mSDKLoginType; onSuccess runs when it answers with
    /// a login.
    /// </summary>
    public void LoginThridSDK(VoidDelegate onSuccess)
    {
        mOnLoginSuccess = onSuccess;
        switch (PlayerDataManager.Instance.mSDKLoginType)
        {
            case eSDKType.VK:
                if (!PlatformManager.Instance.mLogin_VK)
                {
                    Debug.LogWarning("VK login is not on for this platform");
                    return;
                }
                if (!mVKInited)
                {
                    VK.Init();
                    mVKInited = true;
                }
                VK.Login();
                break;
            case eSDKType.Facebook:
                if (!PlatformManager.Instance.mLogin_FB)
                {
                    Debug.LogWarning("Facebook login is not on for this platform");
                    return;
                }
                if (FB.IsInitialized)
                {
                    LoginFB();
                }
                else
                {
                    FB.Init(LoginFB);
                }
                break;
            default:
                Debug.LogWarning("No login SDK for " + PlayerDataManager.Instance.mSDKLoginType);
                break;
        }
    }

    /// <summary>
    /// The VK answer as VKListener receives it: the player's VK id, or empty when the login failed
    /// or was cancelled.
    /// </summary>
    public void LoginHandle_VK(string result)
    {
        Debug.Log("VK login: " + result);
        if (string.IsNullOrEmpty(result))
        {
            return;
        }
        LoginSucceeded();
    }

    private void LoginFB()
    {
        FB.LogInWithReadPermissions(new List<string> { "public_profile" }, LoginHandle_FB);
    }

    /// <summary>
    /// The Facebook answer: a login carries the player's access token; a cancelled or failed one none.
    /// </summary>
    private void LoginHandle_FB(ILoginResult result)
    {
        if (result.Cancelled || result.AccessToken == null)
        {
            Debug.Log("Facebook login: " + (result.Cancelled ? "cancelled" : result.Error));
            return;
        }
        Debug.Log("Facebook login: " + result.AccessToken.UserId);
        LoginSucceeded();
    }

    private void LoginSucceeded()
    {
        VoidDelegate onSuccess = mOnLoginSuccess;
        mOnLoginSuccess = null;
        if (onSuccess != null)
        {
            onSuccess();
        }
    }

    /// <summary>
    /// The store took the money: the receipt goes to the server, whose reply (Message_Order) adds
    /// the diamonds.
    /// </summary>
    private void PurchaseSucceeded(GooglePurchase purchase)
    {
        Debug.Log("Purchase succeeded: " + purchase.productId);
        Message_Order message = new Message_Order();
        message.mReceipt = purchase.originalJson;
        Net.Instance.Send(message);
    }

    /// <summary>
    /// Nothing was paid, so nothing is sent; the wait panel that the shop opened for the store closes.
    /// </summary>
    private void PurchaseFailed(string error)
    {
        Debug.Log("Purchase failed: " + error);
        UIMessage.HideWaitPanel();
    }
}
