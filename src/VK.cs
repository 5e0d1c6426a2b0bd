using UnityEngine;


/// <summary>
/// Unity-side bridge to an Android Java class for VK login. Init creates a listener object, gets
/// the current activity, fetches the Java instance and initialises it with that activity. Login
/// then calls that cached instance, so Init must run first.
/// </summary>
public class VK
{
    private const string mCBObjName = "VKSDKListener";

    private const string mJavaClassName = "com.norvarel.vkforunity.VKSDKManager";

    private const string mInstanceName = "Instance";

    private static AndroidJavaObject mCurrentActivityObject;
    private static AndroidJavaObject mInstance;

    public static void Init()
    {
        GameObject mCBObj = new GameObject(mCBObjName);
        mCBObj.AddComponent<VKListener>();
        // DontDestroyOnLoad keeps the listener alive across scene loads.
        GameObject.DontDestroyOnLoad(mCBObj);

        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            mCurrentActivityObject = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        }

        using (AndroidJavaClass jc_Temp = new AndroidJavaClass(mJavaClassName))
        {
            mInstance = jc_Temp.CallStatic<AndroidJavaObject>(mInstanceName);
            mInstance.Call("Init", mCurrentActivityObject);
        }
    }

    public static void Login()
    {
        using (new AndroidJavaClass(mJavaClassName))
        {
            // mInstance is the object cached by Init and is null until Init has run.
            mInstance.Call("Login");
        }
    }
}
