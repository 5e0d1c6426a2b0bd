/*
 * Settings panel that shows music and sound switch sprites from the audio manager's state, plus
 * the session ID. Each toggle flips the state and runs Init again to redraw.
 */
using UnityEngine;

public class UISettingPanel : UIBasePanel
{
    private const string BUTTON_ON_NAME = "UI_SZ_kaiguan_1";
    private const string BUTTON_OFF_NAME = "UI_SZ_kaiguan_0";
    public UISprite mMusicBtn;
    public UISprite mSoundBtn;
    public UILabel mID;
    public void Init()
    {
        if (AudioManager.Instance.mMusicState)
        {
            mMusicBtn.spriteName = BUTTON_ON_NAME;
        }
        else
        {
            mMusicBtn.spriteName = BUTTON_OFF_NAME;
        }

        if (AudioManager.Instance.mSoundState)
        {
            mSoundBtn.spriteName = BUTTON_ON_NAME;
        }
        else
        {
            mSoundBtn.spriteName = BUTTON_OFF_NAME;
        }

        mID.text = PlayerDataManager.Instance.mSessionID;
    }
    public void OnMusic()
    {
        // Init runs after the switch so the sprite matches the new state read back from the
        // manager.
        AudioManager.SetMusicSwitch(!AudioManager.Instance.mMusicState);
        Init();
    }
    public void OnSound()
    {
        AudioManager.SetSoundSwitch(!AudioManager.Instance.mSoundState);
        Init();
    }
}
