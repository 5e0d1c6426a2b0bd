/*
 * Shows short-lived messages. UIMessage is a static front that forwards every dialog, hint and
 * wait-panel request to the UIMessageWindow singleton. UIHintPanel is a hint that fades in with
 * its alpha tween.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIHintPanel : MonoBehaviour
{
    public UILabel mContent;
    public VoidDelegate mCallBack;
    public TweenAlpha mTweenAlpha;

    public void Init(string content, VoidDelegate callBack)
    {
        mContent.text = content;
        mCallBack = callBack;
        mTweenAlpha.PlayForward();

        // When the fade finishes, Destroy runs and ends the hint's life.
        EventDelegate.Add(mTweenAlpha.onFinished, Destroy);
    }

    /// <summary>
    /// Runs the callback first (null is allowed, since ShowHint defaults it to null), then unhooks
    /// itself, then asks the window to remove this object.
    /// </summary>
    private void Destroy()
    {
        if (mCallBack != null)
        {
            mCallBack();
        }

        EventDelegate.Remove(mTweenAlpha.onFinished, Destroy);

        UIMessageWindow.Instance.RemoveChild(gameObject);
    }
}

public class UIMessage
{
    public static void ShowDialog(string content)
    {
        UIMessageWindow.Instance.ShowDialog(content, null);
    }

    public static void ShowDialog(string content, VoidDelegate callBack)
    {
        UIMessageWindow.Instance.ShowDialog(content, callBack);
    }

    public static void ShowDialog(string content, VoidDelegate sure, VoidDelegate cancle)
    {
        UIMessageWindow.Instance.ShowDialog(content, sure, cancle);
    }

    public static void ShowHint(string content, VoidDelegate callBack = null)
    {
        UIMessageWindow.Instance.ShowHint(content, callBack);
    }

    public static void ShowWaitPanel(float time = 3f)
    {
        UIMessageWindow.Instance.ShowWaitPanel(time);
    }

    public static void HideWaitPanel()
    {
        UIMessageWindow.Instance.HideWaitPanel();
    }
}
