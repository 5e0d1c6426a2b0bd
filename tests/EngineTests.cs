using UnityEngine;
using Xunit;

public class EngineTests : GameTest
{
    [Fact]
    public void UrlTableLoadsThroughTheReader()
    {
        Assert.True(UrlMetaDataManager.Instance.Init());
        Assert.StartsWith("http://127.0.0.1:", UrlMetaDataManager.Instance.GetUrl("LogicServer"));
        Assert.Equal(string.Empty, UrlMetaDataManager.Instance.GetUrl("NoSuchServer"));
    }

    [Fact]
    public void StartRunsBeforeUpdateAndInvokeDestroysOnTime()
    {
        // DontDestroyOnLoad keeps its object from its Start, which the loop runs in the frame that ends
        // with the scene load; an object nothing keeps is dropped.
        var kept = new GameObject("kept").AddComponent<DontDestroyOnLoad>();
        var dropped = new GameObject("dropped");
        Application.LoadLevel("LevelScene");
        Engine.Step();
        Assert.True(kept != null);
        Assert.True(dropped == null);
        Assert.Equal("LevelScene", Application.loadedLevelName);

        // Invoked after 0.5 s of game time: the 15th frame of 1/30 s.
        var pending = new GameObject("pending").AddComponent<PendingToDestroy>();
        pending.Init(0.5f);
        for (int i = 0; i < 14; i++) Engine.Step();
        Assert.True(pending != null);
        Engine.Step();
        Assert.True(pending == null);
    }
}
