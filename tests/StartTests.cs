/*
 * Checks how the start sequence loads the game's data tables. A full run must load a known row
 * from each table and reach the login scene without quitting. A run with one table file missing
 * must request a quit before the url table is read, and must never reach the login scene. The
 * second test works on a temporary copy of the resource folder, so the real files stay untouched,
 * and it puts the resource path back whatever happens.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void StartLoadsEveryTableThenAsksForTheLoginScene()
    {
        GameConfigMetaDataManager.Instance.mMetaDataMap.Clear();
        new GameObject().AddComponent<InitApp>();
        // InitApp creates the game application on its own, and the loop runs frames until the
        // scene name changes, failing after RunUntil's default of ten seconds.
        RunUntil(() => Application.loadedLevelName == "LoginScene");

        // Each probe reads a row or value that its loaded table must supply; a table added to the
        // start needs a probe here.
        Func<bool>[] knownRows =
        {
            () => GameConfig.MAX_MY_SKILL_COUNT == 4,
            () => LocalizationHelper.GetValue("DialogText09") != "DialogText09",
            () => PlatformMetaDataManager.Instance.GetMetaData(12010301) != null,
            () => PlatformManager.Instance.mLoginSceneName == "LoginScene",
            () => MonsterMetaDataManager.Instance.GetMetaData(1) != null,
            () => MonsterAIMetaDataManager.Instance.GetMetaData(1) != null,
            () => MonsterAppearanceManager.Instance.GetMetaData(1) != null,
            () => ChapterMetaDataManager.Instance.GetMetaData(1) != null,
            () => SceneMetaDataManager.Instance.GetMetaData(60000001) != null,
            () => GeneratorMetaDataManager.Instance.GetMetaData(1) != null,
            () => ChariotMetaDataManager.Instance.GetMetaData(1, 1) != null,
            () => SkillConfigDataManager.Instance.GetMetaData(1) != null,
            () => SkillAppearanceDataManager.Instance.GetMetaData(1) != null,
            () => ShopMetaDataManager.Instance.GetMetaData(1) != null,
            () => SkillSetConfigDataManager.Instance.GetMetaData(1) != null,
            () => BuffConfigDataManager.Instance.GetMetaData(1) != null,
            () => CombatItemMetaDataManager.Instance.GetMetaData(1) != null,
            () => PlayerDataManager.Instance.mPlayerData.mSoldierSlots[0] == 100001,
            () => SkillDeblockingDataManager.Instance.GetSkillDeblockingBySlot(1) != null,
            () => AnimationMetaDataManager.Instance.GetMetaData(1) != null,
            () => CameraMetaDataManager.Instance.GetMetaData(1) != null,
            () => EquipMetaDataManager.Instance.GetMetaData(EquipMetaData.eEquipType.WALL, 1) != null,
            () => GuideMetaDataManager.Instance.GetMetaData(1) != null,
            () => GuideStepMetaDataManager.Instance.GetMetaData(101) != null,
            () => MusicPathMetaDataManager.Instance.GetMetaData("1") != null,
            () => VitalityMetaDataManager.Instance.GetMetaData(1) != null,
            () => LoottableMetaDataManager.Instance.GetMetaData(1) != null,
            () => CameraShakeMetaDataManager.Instance.GetMetaData(1) != null,
            () => UrlMetaDataManager.Instance.GetUrl("LogicServer") == NetWriter.Url,
            () => SignMetaDataManager.Instance.GetMetaData(1) != null,
            () => MailMetaDataManager.Instance.GetMetaData(1) != null,
            () => MarineMetaDataManager.Instance.GetMetaData(100001) != null,
            () => HelpMetaDataManager.Instance.GetMetaData(1) != null,
            () => GunsMetaDataManager.Instance.GetMetaData(1) != null,
            () => GunsDetailMetaDataManager.Instance.GetMetaData(1, 1) != null,
            () => GoodsMetaDataManager.Instance.GetMetaData(81100301) != null,
        };
        // The message carries the probe's index, so a failure at "table 3" points to the fourth
        // entry, the platform manager's login scene name.
        for (int i = 0; i < knownRows.Length; i++) Assert.True(knownRows[i](), "table " + i);
        // After a normal start the net client must point at a local address, the same one the url
        // table's LogicServer entry gives.
        Assert.StartsWith("http://127.0.0.1:", NetWriter.Url);
        Assert.False(Engine.QuitRequested);
    }

    [Fact]
    public void AMissingTableStopsTheStartAndQuits()
    {
        // A fresh folder named by a new Guid, so File.Copy never meets an existing target.
        string copy = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        foreach (string file in Directory.GetFiles(Engine.ResourcesPath, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(copy, Path.GetRelativePath(Engine.ResourcesPath, file));
            // Nested table folders must exist before File.Copy can write into them.
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        // Only the chariot table goes missing; every other file matches the real resources.
        File.Delete(Path.Combine(copy, "MetaData", "ChariotMetaData.txt"));
        string resources = Engine.ResourcesPath;
        Engine.ResourcesPath = copy;
        try
        {
            // Without this, a url value from an earlier start could remain, and the empty-string
            // check below would not show that the table was skipped.
            UrlMetaDataManager.Instance.Clear();
            // StartGame still asserts that the game application exists, so the failed load has to
            // stop without removing it.
            StartGame();
        }
        finally
        {
            // Restored in finally so that a failing start does not leave later tests reading the
            // trimmed copy.
            Engine.ResourcesPath = resources;
        }
        Assert.True(Engine.QuitRequested);
        // The url table comes after the chariot table, so it was never read, and no scene was asked for.
        Assert.Equal(string.Empty, UrlMetaDataManager.Instance.GetUrl("LogicServer"));
        // One more frame gives any requested scene load a chance to complete before the active
        // scene is checked.
        Engine.Step();
        Assert.NotEqual("LoginScene", SceneManager.GetActiveScene().name);
    }
}
