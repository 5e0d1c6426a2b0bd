/*
 * Exercises the developer tool components: the frame-rate display, the in-game log console and a
 * set of test scripts, each driven by stepping the engine loop a frame at a time. Private reads
 * non-public instance fields by reflection, so the tests can check state the components don't
 * expose. The last test hangs every tool under one root, runs frames, and checks their effects
 * through logs, transforms, text meshes, key input and a GUI button.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class DevToolTests : GameTest
{
    static T Private<T>(object target, string field)
    {
        // GetField returns null for a wrong name or for a field declared only on a base type, and
        // the call then throws; the cast throws if T doesn't match the field's type.
        return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    [Fact]
    public void PerformanceDisplayMeasuresFramesPerSecondOverItsWindow()
    {
        // Show is called twice, yet only one display may exist afterwards.
        PerformanceDisplay.Show();
        PerformanceDisplay.Show();
        PerformanceDisplay display = Assert.Single(Object.FindObjectsOfType<PerformanceDisplay>());

        // No measure before the first window has passed.
        while (Time.time < display.itsTimeBetweenMeasurePoints - Engine.FrameTime) Engine.Step();
        // Stepping stopped a frame before the window ended, so no measure has been taken yet.
        Assert.Equal(0f, Private<float>(display, "itsFPS"));
        while (Time.time < display.itsTimeBetweenMeasurePoints + 2 * Engine.FrameTime) Engine.Step();
        // Two frames past the window, the measure equals frames per second at the fixed step, to
        // two decimals: for example, a FrameTime of 1/30 s gives 30.
        Assert.Equal(1f / Engine.FrameTime, Private<float>(display, "itsFPS"), 2);

        // It stays across scene loads.
        Application.LoadLevel("LevelScene");
        Engine.Step();
        // Unity's overloaded == makes a destroyed object equal null, so this shows the display
        // survived the load.
        Assert.True(display != null);
    }

    [Fact]
    public void ConsoleWindowKeepsTheNewestLogLinesWhileSwitchedOn()
    {
        DebugTracer.OUTPUT_TO_GAME_CONSOLE = true;
        ConsoleWindow console = ConsoleWindow.CreateConsoleWindow();
        // The local function reads the field afresh on each call, so later checks see the list as
        // it is at that moment.
        List<string> lines() => Private<List<string>>(console, "mLines");
        for (int i = 1; i <= 25; i++) Debug.Log("line " + i);
        Assert.Equal(20, lines().Count);
        Assert.Equal("line 6", lines()[0]);
        Assert.Equal("line 25", lines()[19]);
        Engine.Step();

        DebugTracer.OUTPUT_TO_GAME_CONSOLE = false;
        Debug.Log("hidden");
        Assert.DoesNotContain("hidden", lines());

        DebugTracer.OUTPUT_TO_GAME_CONSOLE = true;
        console.enabled = false;
        Debug.LogWarning("after");
        Assert.DoesNotContain("after", lines());
    }

    [Fact]
    public void TestScriptsRunThroughTheLoop()
    {
        StartGame();
        var logs = new List<string>();
        Application.LogCallback onLog = (c, s, t) => logs.Add(t + ": " + c);
        Application.logMessageReceived += onLog;
        try
        {
            var root = new GameObject("tools");
            // Gives each tool its own object named after its type, parented under the root without
            // keeping world position.
            T Add<T>() where T : Component
            {
                var go = new GameObject(typeof(T).Name);
                go.transform.SetParent(root.transform, false);
                return go.AddComponent<T>();
            }
            Add<UnitTest_AnimatorSpeed>();
            Add<UnitTest_AudioManager>();
            Add<UnitTest_LogQueue>();
            Add<UnitTest_SendMessage>();
            Add<UnitTest_TestScript>();
            Add<UnitTest_UseAnimator>();
            Add<Unit_TestBuff>();
            Add<Unit_TestMonsterAI>();
            var logger = Add<UnitTest_LoggerHelper>();
            var fall = Add<UnitTest_TestMoveStrategy>();
            // Raised to y = 10 so the fall has distance to cover before it ends at -100.
            fall.transform.localPosition = new Vector3(0f, 10f, 0f);
            var tiling = Add<UnitTest_Tiling>();
            // The MeshRenderer gives the tiling script a material whose texture scale it sets.
            var renderer = tiling.gameObject.AddComponent<MeshRenderer>();
            var delTools = Add<Unit_TestDelTools>();
            delTools.mNotice = delTools.gameObject.AddComponent<TextMesh>();
            var serializer = Add<Unit_TestSerializer>();
            serializer.mPath = serializer.gameObject.AddComponent<TextMesh>();
            var rotation = Add<Unit_TestRotation>();
            rotation.obj1 = new GameObject("obj1");
            rotation.obj12 = new GameObject("obj12");
            rotation.obj1.transform.position = new Vector3(1f, 1f, 0f);
            var test = Add<Test>();
            test.t = test.gameObject.AddComponent<TweenAlpha>();

            // One frame runs the Start of every tool.
            Engine.Step();
            Assert.Contains("Log: Log", logs);
            Assert.Contains("Warning: Log", logs);
            Assert.Contains("Error: Log", logs);
            Assert.NotNull(AudioManager.Instance);
            Assert.NotNull(UnitTest_SendMessage.instance);
            Assert.Equal(3f, tiling.transform.localScale.x);
            Assert.Equal(new Vector2(3f, 1f), renderer.material.GetTextureScale("_MainTex"));
            Assert.Equal(" ", delTools.mNotice.text);
            Assert.Equal(Application.persistentDataPath, serializer.mPath.text);
            // The rotation tool turns its object by the offset between the two objects: 135 degrees for (1,1).
            Assert.Equal(135f, rotation.transform.rotation.eulerAngles.z, 3);

            // The dropped object lands on its floor and the strategy goes; Test logs its flag after two seconds.
            RunUntil(() => fall.GetComponent<PlayerFlying>() == null, 5f);
            // The strategy is gone, and the object rests at the floor height.
            Assert.Equal(-100f, fall.transform.localPosition.y);
            RunUntil(() => Time.time >= 2.1f);
            Assert.Contains("Log: False", logs);
            // Key B plays Test's tween again from its start.
            Assert.False(test.t.enabled);
            // The tween was disabled before the key press, so enabling it is the key's doing.
            Input.Press(KeyCode.B);
            Engine.Step();
            Input.Release(KeyCode.B);
            Assert.True(test.t.enabled);
            Assert.True(test.t.tweenFactor < 0.5f);

            // The "DeleteData" button deletes the saved player data and says so.
            LocalStorage.SaveData("player", new byte[] { 1 });
            GUI.Press("DeleteData");
            Engine.Step();
            Assert.Null(LocalStorage.LoadData("player"));
            // The stored length key reads back as its default of 0 too.
            Assert.Equal(0, PlayerPrefs.GetInt("player_Length", 0));
            Assert.Equal("success Delete", delTools.mNotice.text);
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
        // Any exception logged during the run fails the test; the check comes after the handler is
        // removed.
        Assert.DoesNotContain(logs, l => l.StartsWith("Exception"));
    }
}
