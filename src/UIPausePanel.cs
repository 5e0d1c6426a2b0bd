/// <summary>
/// Shows and toggles the music and sound switches on a pause panel. Init reads the audio manager's
/// music and sound states and sets each button's sprite and its UIButton normal sprite to the on or
/// off name, so the button keeps that image in its normal state. OnMusic and OnSound flip the
/// stored state through AudioManager and then call Init again to redraw both buttons.
/// </summary>
public class UIPausePanel : UIBasePanel
{
    private const string BUTTON_ON_NAME = "UI_SZ_kaiguan_1";
    private const string BUTTON_OFF_NAME = "UI_SZ_kaiguan_0";

    public UISprite mMusicBtn;
    public UISprite mSoundBtn;

    public void Init()
    {
        if (AudioManager.Instance.mMusicState)
        {
            mMusicBtn.spriteName = BUTTON_ON_NAME;
            mMusicBtn.GetComponent<UIButton>().normalSprite = BUTTON_ON_NAME;
        }
        else
        {
            mMusicBtn.spriteName = BUTTON_OFF_NAME; 
            mMusicBtn.GetComponent<UIButton>().normalSprite = BUTTON_OFF_NAME;
        }

        if (AudioManager.Instance.mSoundState)
        {            
            mSoundBtn.spriteName = BUTTON_ON_NAME;
            mSoundBtn.GetComponent<UIButton>().normalSprite = BUTTON_ON_NAME;
        }
        else
        {          
            mSoundBtn.spriteName = BUTTON_OFF_NAME;
            mSoundBtn.GetComponent<UIButton>().normalSprite = BUTTON_OFF_NAME;
        }
    }

    public void OnMusic()
    {
        AudioManager.SetMusicSwitch(!AudioManager.Instance.mMusicState);
        Init();
    }

    public void OnSound()
    {
        AudioManager.SetSoundSwitch(!AudioManager.Instance.mSoundState);
        Init();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        mMusicBtn = null;
        mSoundBtn = null;
    }
}
