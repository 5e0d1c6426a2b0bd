using UnityEngine;

/// <summary>
/// Takes a VK login result string and passes it unchanged to SDKManager.LoginHandle_VK.
/// </summary>
public class VKListener : MonoBehaviour 
{
    public VKListener()
    { }

    public void LoginHandle(string str)
    {
        SDKManager.Instance.LoginHandle_VK(str);
    }
}
