using UnityEngine;
using Xunit;

/// <summary>Starts the game as the player does: InitApp on the first scene's object, whose Start makes the
/// audio manager and the game application and starts the SDKs; the next frame loads every table.</summary>
static class InitAppStart
{
    public static void Run()
    {
        GameConfigMetaDataManager.Instance.mMetaDataMap.Clear();
        new GameObject().AddComponent<InitApp>();
        Engine.Step();
        Engine.Step();
        Assert.NotNull(GameApplication.Instance);
    }
}

public class SettingsTests : GameTest
{
    const string On = "UI_SZ_kaiguan_1", Off = "UI_SZ_kaiguan_0";

    static UISettingPanel OpenSettings()
    {
        Prefab<UISettingPanel>("UI/MainUI/UISettingPanel");
        // Its Start asks for the menu music, which starts on the next frame.
        UIStartPanel start = new GameObject().AddComponent<UIStartPanel>();
        Engine.Step();
        Engine.Step();
        start.OpenSettingPanel();
        return Object.FindObjectOfType<UISettingPanel>();
    }

    [Fact]
    public void MusicAndSoundSwitchesReachTheAudioAndAreKept()
    {
        InitAppStart.Run();
        Engine.AddResource(MusicPathMetaDataManager.Instance.GetMetaData("1").mPath, new AudioClip());
        UISettingPanel panel = OpenSettings();
        AudioSource music = AudioManager.Instance.GetComponentInChildren<AudioSource>();
        Assert.True(music.isPlaying);
        Assert.Equal(On, panel.mMusicBtn.spriteName);
        Assert.Equal(On, panel.mSoundBtn.spriteName);

        panel.OnMusic();
        panel.OnSound();
        Assert.True(music.isPaused);
        Assert.False(AudioManager.Instance.mSoundState);
        Assert.Equal(Off, panel.mMusicBtn.spriteName);
        Assert.Equal(Off, panel.mSoundBtn.spriteName);

        // The next start reads both off: no menu music starts until music is switched on again.
        string data = Application.persistentDataPath;
        PlayerPrefs.Save();
        Engine.Reset();
        Application.persistentDataPath = data;
        InitAppStart.Run();
        Assert.False(AppContext.Music);
        Assert.False(AppContext.Sound);
        Engine.AddResource(MusicPathMetaDataManager.Instance.GetMetaData("1").mPath, new AudioClip());
        panel = OpenSettings();
        Assert.Equal(Off, panel.mMusicBtn.spriteName);
        Assert.Equal(Off, panel.mSoundBtn.spriteName);
        Assert.Null(AudioManager.Instance.GetComponentInChildren<AudioSource>());
        panel.OnMusic();
        Engine.Step();
        Assert.True(AudioManager.Instance.GetComponentInChildren<AudioSource>().isPlaying);

        // A track asked for while music is off is the one that plays once it is switched on again.
        var battle = new AudioClip();
        Engine.AddResource(MusicPathMetaDataManager.Instance.GetMetaData("2").mPath, battle);
        panel.OnMusic();
        AudioManager.PlayMusic("2");
        panel.OnMusic();
        Engine.Step();
        AudioSource[] tracks = AudioManager.Instance.GetComponentsInChildren<AudioSource>();
        Assert.Contains(tracks, s => s.clip == battle && s.isPlaying);
        Assert.DoesNotContain(tracks, s => s.clip != battle && s.isPlaying);
    }
}
