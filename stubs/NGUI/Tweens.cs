// Stands in for NGUI's tweens: UITweener and the TweenPosition, TweenAlpha and TweenScale built on it.
// An enabled tweener plays: each frame its factor moves by the frame's unscaled time over duration (NGUI
// tweens ignore the time scale by default), OnUpdate gets the factor, and at the end the tweener turns
// itself off and runs onFinished once. PlayForward turns it on again; ResetToBeginning puts it back to
// the start and samples it there.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float mFactor;
    int mDirection = 1;

    public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01(value); } }

    void Update()
    {
        float step = duration > 0f ? Time.unscaledDeltaTime / duration : 1f;
        mFactor += step * mDirection;
        bool finished = mDirection > 0 ? mFactor >= 1f : mFactor <= 0f;
        mFactor = Mathf.Clamp01(mFactor);
        OnUpdate(mFactor, finished);
        if (finished)
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    public void PlayForward()
    {
        mDirection = 1;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        mFactor = mDirection > 0 ? 0f : 1f;
        OnUpdate(mFactor, false);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localPosition = from * (1f - factor) + to * factor;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        transform.localScale = from * (1f - factor) + to * factor;
    }
}

/// <summary>Fades the widget on its own object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor, bool isFinished)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget == null) return;
        Color c = widget.color;
        c.a = from * (1f - factor) + to * factor;
        widget.color = c;
    }
}
