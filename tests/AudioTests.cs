/*
 * Tests the game's audio: music chosen by id from the music table and cross-faded, and sounds
 * capped in count and gated by the sound switch. Track looks up the AudioManager child named
 * MusicItem.Name plus the id and returns its AudioSource, or null if there is none. Clip registers
 * a short clip at the path the table gives for an id, so the manager's load finds it.
 */
using UnityEngine;
using Xunit;

public class AudioTests : GameTest
{
    static AudioSource Track(string id)
    {
        Transform item = AudioManager.Instance.transform.Find(MusicItem.Name + id);
        return item == null ? null : item.GetComponent<AudioSource>();
    }

    static AudioClip Clip(string id)
    {
        // The 0.3-second length lets each sound run out well inside the 3-second waits below.
        var clip = new AudioClip { name = id, length = 0.3f };
        Engine.AddResource(MusicPathMetaDataManager.Instance.GetMetaData(id).mPath, clip);
        return clip;
    }

    [Fact]
    public void MusicPlaysTheTableRowAndFadesBetweenTracks()
    {
        InitAppStart.Run();
        AudioClip menu = Clip("1"), battle = Clip("2");

        AudioManager.PlayMusic("1");
        Engine.Step();
        AudioSource first = Track("1");
        Assert.Same(menu, first.clip);
        Assert.Equal(MusicPathMetaDataManager.Instance.GetMetaData("1").mLoop, first.loop);
        Assert.True(first.isPlaying);
        // Music starts near silent and fades in, reaching full volume within 3 seconds.
        Assert.True(first.volume < 0.1f);
        RunUntil(() => first.volume == 1f, 3f);

        // The same track asked again goes on; another fades this one out and itself in.
        AudioManager.PlayMusic("1");
        AudioManager.PlayMusic("2");
        Engine.Step();
        AudioSource second = Track("2");
        Assert.Same(battle, second.clip);
        Assert.True(first != null && first.volume < 1f);
        // Unity's == treats a destroyed component as null, so this waits until the faded-out track
        // has been destroyed.
        RunUntil(() => first == null, 3f);
        Assert.Equal(1f, second.volume);
        Assert.Single(Object.FindObjectsOfType<MusicItem>());
    }

    [Fact]
    public void SoundsPlayByTableUpToTheCapWhileSoundIsOn()
    {
        InitAppStart.Run();
        // Sounds play once some music has been asked for, as the start screen does.
        AudioManager.PlayMusic("1");
        AudioClip button = Clip("5");

        // Asking two more times than the cap shows the extra requests are dropped rather than
        // queued.
        for (int i = 0; i < AudioManager.MAX_COUNT_PLAYING + 2; i++) AudioManager.PlaySound("5");
        Engine.Step();
        SoundItem[] playing = Object.FindObjectsOfType<SoundItem>();
        Assert.Equal(AudioManager.MAX_COUNT_PLAYING, playing.Length);
        Assert.All(playing, s => Assert.True(s.GetComponent<AudioSource>().isPlaying && s.GetComponent<AudioSource>().clip == button));
        // Each goes when its clip has run out, and frees its place.
        RunUntil(() => Object.FindObjectsOfType<SoundItem>().Length == 0, 3f);
        AudioManager.PlaySound("5");
        Engine.Step();
        Assert.Single(Object.FindObjectsOfType<SoundItem>());

        // A sound whose clip is not there goes at once.
        AudioManager.PlaySound("23");
        Engine.Step();
        Engine.Step();
        Assert.DoesNotContain(Object.FindObjectsOfType<SoundItem>(), s => s.mAudioID == "23");

        RunUntil(() => Object.FindObjectsOfType<SoundItem>().Length == 0, 3f);
        // With the switch off, a request makes no SoundItem at all.
        AudioManager.SetSoundSwitch(false);
        AudioManager.PlaySound("5");
        Engine.Step();
        Assert.Empty(Object.FindObjectsOfType<SoundItem>());
    }
}
