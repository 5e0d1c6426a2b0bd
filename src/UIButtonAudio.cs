/*
 * Plays the assigned clip on click, but only when sound is on and the attached collider and
 * button, where present, are enabled.
 */
using UnityEngine;

public class UIButtonAudio : MonoBehaviour {

    public AudioClip mAudioClip;

    BoxCollider mBoxCollider;
    UIButton mButton;

    void Awake()
    {
        mBoxCollider = GetComponent<BoxCollider>();
        mButton = GetComponent<UIButton>();
    }

    void OnClick()
    {
        if (!AudioManager.Instance.mSoundState)
        {
            return;
        }

        // A disabled collider or button means no sound; a missing one does not block it.
        if (null != mBoxCollider)
        {
            if (!mBoxCollider.enabled)
            {
                return;
            }
        }
        if (null != mButton)
        {
            if (!mButton.enabled)
            {
                return;
            }
        } 
        NGUITools.PlaySound(mAudioClip);
    }
}
