/*
 * Checks three pieces of core game code under the GameTest harness: the skill factory's mapping
 * from skill type to class, InitApp's Awake setting up the console and tracer switches, and
 * PlayerData's equipment upgrade. The factory test fails if any Error or Exception was logged
 * while it ran. The other two set fields on components or data, trigger them by activating objects
 * or calling methods, and read the state back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CoreTests : GameTest
{
    [Fact]
    public void SkillFactoryMakesEachKnownSkillOnANewObject()
    {
        // Only the message text of Error and Exception logs is kept; other levels and the stack
        // trace are ignored.
        var errors = new List<string>();
        Application.LogCallback onLog = (c, s, t) => { if (t == LogType.Exception || t == LogType.Error) errors.Add(c); };
        // The handler is removed in the finally block, so a failed assertion does not leave it
        // attached for later tests.
        Application.logMessageReceived += onLog;
        try
        {
            // Each skill's object goes in here; HashSet.Add returns false on a repeat, which the
            // check at the end of the loop turns into a failure naming the type.
            var made = new HashSet<GameObject>();
            // Enum.GetValues walks every declared skill type, so a new enum member is tested
            // without editing this test.
            foreach (SkillConfigData.eSkillType type in Enum.GetValues(typeof(SkillConfigData.eSkillType)))
            {
                IPlayerSkill skill = PlayerSkillFactory.Create(type);
                if (type == SkillConfigData.eSkillType.Skill_Adsorb)
                {
                    // No skill class stands for this type.
                    Assert.Null(skill);
                    continue;
                }
                Assert.NotNull(skill);
                // Skill_Other is the buff skill; every other type has the class of its own name.
                string name = type == SkillConfigData.eSkillType.Skill_Other ? "Buff" : type.ToString().Substring("Skill_".Length);
                Assert.Equal("PlayerSkill_" + name, skill.GetType().Name);
                // The skill must be the very component found on its own object, not an instance
                // detached from it.
                Assert.Same(skill, skill.gameObject.GetComponent(skill.GetType()));
                Assert.True(made.Add(skill.gameObject), type + " reused an object");
            }
        }
        finally
        {
            Application.logMessageReceived -= onLog;
        }
        // Checked after the handler is removed, so it covers every log from the whole loop.
        Assert.Empty(errors);
    }

    [Fact]
    public void InitAppAwakeHangsTheConsoleUnderItAndSetsTheTracerSwitches()
    {
        // Both switches start false so the later asserts show that Awake turned them on.
        DebugTracer.OUTPUT_TO_GAME_CONSOLE = false;
        DebugTracer.OUTPUT_LOG_CONSOLE = false;
        var go = new GameObject("InitApp");
        // The object stays inactive while the component is added, so Awake runs only at
        // SetActive(true), after the two options are set.
        go.SetActive(false);
        InitApp app = go.AddComponent<InitApp>();
        app.mConsoleWindow = true;
        app.mShowDebugInfo = true;
        go.SetActive(true);

        ConsoleWindow console = go.GetComponentInChildren<ConsoleWindow>();
        Assert.NotNull(console);
        // The console must be a direct child of the InitApp object, not merely somewhere below it.
        Assert.Same(go.transform, console.transform.parent);
        Assert.True(DebugTracer.OUTPUT_TO_GAME_CONSOLE);
        Assert.True(DebugTracer.OUTPUT_LOG_CONSOLE);
        Assert.NotNull(GameObject.Find("PerformanceDisplay").GetComponent<PerformanceDisplay>());

        // With the option off no console is made and the game console switch goes off.
        var plain = new GameObject("InitApp2");
        plain.SetActive(false);
        InitApp quiet = plain.AddComponent<InitApp>();
        quiet.mConsoleWindow = false;
        plain.SetActive(true);
        Assert.Null(plain.GetComponentInChildren<ConsoleWindow>());
        Assert.False(DebugTracer.OUTPUT_TO_GAME_CONSOLE);
        // After both InitApps have woken, exactly one PerformanceDisplay exists in the scene.
        Assert.Single(UnityEngine.Object.FindObjectsOfType<PerformanceDisplay>());
    }

    [Fact]
    public void EquipUpgradeRaisesTheHeldEquipUpToTheCap()
    {
        StartGame();
        var data = new PlayerData();
        var wall = new EquipInfo { mType = EquipMetaData.eEquipType.WALL, mLevel = 1 };
        data.mEquipInfoList.Add(wall);

        data.EquipUpgrade(EquipMetaData.eEquipType.WALL);
        // GetEquipment returns the same instance that was added, so the upgrade changed the list
        // entry in place.
        Assert.Same(wall, data.GetEquipment(EquipMetaData.eEquipType.WALL));
        Assert.Equal(2, wall.mLevel);

        // A type the player doesn't hold: nothing to find, and upgrading it changes nothing.
        Assert.Null(data.GetEquipment(EquipMetaData.eEquipType.DOOR));
        data.EquipUpgrade(EquipMetaData.eEquipType.DOOR);
        Assert.Null(data.GetEquipment(EquipMetaData.eEquipType.DOOR));
        Assert.Equal(2, wall.mLevel);

        // At the cap, a further upgrade leaves the level where it is.
        wall.mLevel = GameConfig.MAX_Chariot_LEVEL;
        data.EquipUpgrade(EquipMetaData.eEquipType.WALL);
        Assert.Equal(GameConfig.MAX_Chariot_LEVEL, wall.mLevel);
    }
}
