/*
 * Holds a battle-result message from Init so retry can resend it and close this panel, or the
 * player can load the login scene instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UINetWorkPanel : UIBasePanel
{
    public const string PATH = "UI/MainUI/UINetWorkPanel";

    private Message_BattleResult mMessage;

    public void Init(Message_BattleResult msg)
    {
        mMessage = msg;
    }

    public void OnRetryClick()
    {
        Net.Instance.Send(mMessage);
        Object.Destroy(gameObject);
    }

    public void OnReturn()
    {
        SceneManager.LoadScene("LoginScene");
    }

    void Destroy()
    {
    }
}
