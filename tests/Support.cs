using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the player afresh: no objects, time at zero, its own persistent data folder.</summary>
public abstract class GameTest : IDisposable
{
    /// <summary>What the game logged during the test; an exception the frame loop caught starts "Exception: ".</summary>
    protected readonly List<string> mLog = new List<string>();

    protected GameTest()
    {
        Engine.Reset();
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Application.logMessageReceived += Record;
    }

    public virtual void Dispose()
    {
        Application.logMessageReceived -= Record;
        Engine.Reset();
    }

    void Record(string condition, string stackTrace, LogType type)
    {
        mLog.Add(type == LogType.Exception ? "Exception: " + condition + "\n" + stackTrace : condition);
    }

    protected IEnumerable<string> Exceptions
    {
        get { return mLog.FindAll(l => l.StartsWith("Exception: ")); }
    }

    /// <summary>A new player registers and logs in through the start screen on the running game server,
    /// with the message window and GlobalUIManager there as the level scene has them; waits until the
    /// login is handled and the shop list it asks for has come.</summary>
    protected static PlayerData LogIn()
    {
        PlayerDataManager.Instance.mUserID = null;
        PlayerDataManager.Instance.mPlayerData.mShopResult = null;
        UIMessageWindow window = Prefab<UIMessageWindow>(UIRootManager.UIPATH);
        window.mDiaglogPanel.gameObject.SetActive(false);
        window.mWaitPanel.SetActive(false);
        new GameObject().AddComponent<GlobalUIManager>();
        new GameObject().AddComponent<UIStartPanel>().Regist();
        RunUntil(() => !string.IsNullOrEmpty(PlayerDataManager.Instance.mUserID)
            && PlayerDataManager.Instance.mPlayerData.mShopResult.HasValue);
        return PlayerDataManager.Instance.mPlayerData;
    }

    /// <summary>Runs frames until the condition holds; fails the test when it doesn't within the time.</summary>
    protected static void RunUntil(Func<bool> condition, float seconds = 10f)
    {
        Assert.True(Engine.RunUntil(condition, seconds), "condition not reached");
    }

    /// <summary>Starts the game as InitApp does and runs its first frame: every table is loaded and the
    /// login scene is asked for. The game application object stays across scene loads.</summary>
    protected static void StartGame()
    {
        // The config table is the one that a second load refuses; the player loads it once a run.
        GameConfigMetaDataManager.Instance.mMetaDataMap.Clear();
        InitApp.CreateGameApp();
        Engine.Step();
        Assert.NotNull(GameApplication.Instance);
    }

    /// <summary>Stands in for a screen's prefab: T on an object with a child for each of T's unset widget
    /// fields (and theirs, two levels down), handed to Resources at the path the game loads it from.</summary>
    protected static T Prefab<T>(string path) where T : Component
    {
        var go = new GameObject(typeof(T).Name);
        Engine.AddResource(path, go);
        T component = go.AddComponent<T>();
        Wire(component, 2);
        return component;
    }

    static void Wire(Component component, int depth)
    {
        foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.GetValue(component) is UnityEngine.Object existing && existing != null) continue;
            var child = new GameObject(f.Name);
            child.transform.SetParent(component.transform, false);
            if (f.FieldType == typeof(GameObject)) f.SetValue(component, child);
            else if (f.FieldType == typeof(Transform)) f.SetValue(component, child.transform);
            else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract)
            {
                var c = child.AddComponent(f.FieldType);
                // NGUI buttons take clicks through their collider, which the game switches.
                if (c is UIButton) child.AddComponent<BoxCollider>();
                f.SetValue(component, c);
                if (depth > 0 && c is MonoBehaviour) Wire(c, depth - 1);
            }
            else UnityEngine.Object.DestroyImmediate(child);
        }
    }
}

/// <summary>The game server stand-in on a free local port for one test; the net client is pointed at it.</summary>
public sealed class LocalGameServer : IDisposable
{
    readonly Process mProcess;

    public LocalGameServer()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(System.AppContext.BaseDirectory, "GameServer.dll") + "\" " + port)
        {
            RedirectStandardOutput = true,
            UseShellExecute = false,
        };
        mProcess = Process.Start(info);
        Assert.StartsWith("Listening", mProcess.StandardOutput.ReadLine());
        NetWriter.SetUrl("http://127.0.0.1:" + port + "/");
    }

    public void Dispose()
    {
        mProcess.Kill();
        mProcess.WaitForExit();
    }
}
