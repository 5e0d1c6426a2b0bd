using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the player afresh: no objects, time at zero, its own persistent data folder.</summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        Engine.Reset();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
    }

    public virtual void Dispose()
    {
        Engine.Reset();
    }

    /// <summary>Runs frames until the condition holds; fails the test when it doesn't within the time.</summary>
    protected static void RunUntil(Func<bool> condition, float seconds = 10f)
    {
        Assert.True(Engine.RunUntil(condition, seconds), "condition not reached");
    }
}
