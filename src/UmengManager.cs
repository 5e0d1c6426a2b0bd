#region
using UnityEngine;
using Umeng;

#endregion

public class UmengManager : MonoBehaviour
{
    private bool isPause = true;
    void Start()
    {
#if UNITY_ANDROID
        DontDestroyOnLoad(transform.gameObject);
        Analytics.onResume(Analytics.AppKey, Analytics.ChannelId);
#endif
    }

    void OnApplicationPause()
    {
#if UNITY_ANDROID
        if(isPause)
        {
            Analytics.onPause();
        }
        else
        {
            Analytics.onResume(Analytics.AppKey, Analytics.ChannelId);
        }

        isPause = !isPause;
#endif
    }
	
    void OnApplicationQuit()
    {
#if UNITY_ANDROID
        Analytics.onKillProcess();
#endif
    }
}
