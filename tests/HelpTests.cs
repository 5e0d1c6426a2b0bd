/*
 * Tests the notice, help and level-help panels. The first two hang their panels under a level
 * screen built without running a frame. Each test loads a panel prefab, calls the panel's methods
 * directly, and checks its labels, colours and active state against the notice and help data. The
 * notice test swaps in its own shared player data, and Dispose puts the saved one back.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HelpTests : GameTest
{
    /// <summary>
    /// The player data the notice test replaced; it stays null when no test swapped it, and Dispose
    /// then restores nothing.
    /// </summary>
    PlayerData mPlayerData;

    public override void Dispose()
    {
        if (mPlayerData != null) PlayerDataManager.Instance.mPlayerData = mPlayerData;
        base.Dispose();
    }

    /// <summary>The level screen that help and notice panels hang under, with the UI manager; no frame is run,
    /// so neither starts.</summary>
    static GlobalUIManager LevelScreen()
    {
        StartGame();
        new GameObject("UILevelPanel").AddComponent<UILevelPanel>();
        return new GameObject("GlobalUIManager").AddComponent<GlobalUIManager>();
    }

    [Fact]
    public void NoticesFromLoginOpenOnceWithTheFirstChosen()
    {
        LevelScreen();
        Prefab<UINoticePanel>("UI/MainUI/UINoticePanel");
        var data = new PlayerData();
        // Saved before the swap so Dispose can restore it.
        mPlayerData = PlayerDataManager.Instance.mPlayerData;
        PlayerDataManager.Instance.mPlayerData = data;
        data.mNoticeList = new List<Message_Login.NoticeConfig>
        {
            new Message_Login.NoticeConfig { mTitle = "Update", mContent = "New chapter" },
            new Message_Login.NoticeConfig { mTitle = "Event", mContent = "Double gold" },
        };

        data.CheckShowNotice();
        UINoticePanel panel = UILevelPanel.Instance.GetComponentInChildren<UINoticePanel>();
        Assert.NotNull(panel);
        UINoticeItem[] items = panel.mGrid.GetComponentsInChildren<UINoticeItem>();
        // One row per notice, in list order, each labelled with its title.
        Assert.Equal(data.mNoticeList.Select(n => n.mTitle), items.Select(i => i.mName.text));
        Assert.Equal(data.mNoticeList[0].mContent, panel.mContent.text);
        // The first notice starts selected: its icon is white and its content is shown.
        Assert.Equal(Color.white, items[0].mIcon.color);

        // Selection moves: only the clicked row is white, and the content follows it.
        panel.OnItemClick(items[1]);
        Assert.Equal(data.mNoticeList[1].mContent, panel.mContent.text);
        Assert.Equal(Color.gray, items[0].mIcon.color);
        Assert.Equal(Color.white, items[1].mIcon.color);

        // Shown once a login: a second check opens nothing more.
        data.CheckShowNotice();
        // The second check adds no second panel.
        Assert.Single(UILevelPanel.Instance.GetComponentsInChildren<UINoticePanel>());
    }

    [Fact]
    public void HelpPanelListsTheTopicsPagesReusingItsRows()
    {
        GlobalUIManager ui = LevelScreen();
        Prefab<UIHelpPanel>("UI/MainUI/UIHelpPanel");
        // An object for the help panel to hide while it is open and show again on close.
        ui.mAnimatorObj = new GameObject("chariot model");

        ui.OpenHelpPanel(eHelpType.Equip);
        Assert.False(ui.mAnimatorObj.activeSelf);
        UIHelpPanel panel = UILevelPanel.Instance.GetComponentInChildren<UIHelpPanel>();
        Assert.NotNull(panel);
        List<HelpMetaData> pages = HelpMetaDataManager.Instance.GetHelpDataByType(eHelpType.Equip);
        Assert.NotEmpty(pages);
        UIHelpItem[] rows = panel.mGrid.GetComponentsInChildren<UIHelpItem>();
        Assert.Equal(pages.Select(p => p.mTitle), rows.Select(r => r.mName.text));
        Assert.Equal(pages.Select(p => p.mContent), rows.Select(r => r.mContent.text));
        // Rows show the resolved title text rather than a raw key.
        Assert.NotEqual("Help_2_Name", rows[0].mName.text);

        ui.OpenHelpPanel(eHelpType.Skill);
        // Opening another topic reuses the same panel.
        Assert.Same(panel, UILevelPanel.Instance.GetComponentInChildren<UIHelpPanel>());
        List<HelpMetaData> skillPages = HelpMetaDataManager.Instance.GetHelpDataByType(eHelpType.Skill);
        UIHelpItem[] shown = panel.mGrid.GetComponentsInChildren<UIHelpItem>();
        Assert.Equal(skillPages.Select(p => p.mTitle), shown.Select(r => r.mName.text));
        // GetComponentsInChildren skips inactive rows, so surplus rows are kept but hidden: for
        // example, 5 equip pages then 3 skill pages leave 5 children with 3 shown.
        Assert.Equal(System.Math.Max(pages.Count, skillPages.Count), panel.mGrid.transform.childCount);

        panel.HidePanel();
        Assert.False(panel.gameObject.activeSelf);
        Assert.True(ui.mAnimatorObj.activeSelf);
    }

    [Fact]
    public void LevelHelpShowsTheStarRule()
    {
        StartGame();
        // The copy's Start runs on the next step.
        UILevelHelpPanel help = Object.Instantiate(Prefab<UILevelHelpPanel>("UI/MainUI/UILevelHelpPanel"));
        Engine.Step();
        Assert.Equal(LocalizationHelper.GetValue("star_help"), help.mContent.text);
        // The label holds translated text, not the key itself.
        Assert.NotEqual("star_help", help.mContent.text);
    }
}
