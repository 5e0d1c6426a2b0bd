using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The level map: which chapters and levels are open, and the level details, from the tables
/// and the player's progress.
/// </summary>
public class LevelMapTests : GameTest
{
    public override void Dispose()
    {
        PlayerDataManager.Instance.mUserID = null;
        base.Dispose();
    }

    [Fact]
    public void ALevelOpensOnTheChariotLevelTheChaptersStarsAndTheLevelBefore()
    {
        StartGame();
        PlayerDataManager.Instance.mPlayerData = new PlayerData();
        PlayerData data = PlayerDataManager.Instance.mPlayerData;
        data.Init();
        List<SceneMetaData> levels = SceneMetaDataManager.Instance.MetaDataMap.Values.OrderBy(s => s.mID).ToList();

        // The first level needs nothing; each later one the level its row names (OpenedParam[2]).
        Assert.True(data.CheckChapterIsOpen(levels[0].mID));
        SceneMetaData second = levels.First(s => s.mOpenedParam[2] == levels[0].mID);
        Assert.False(data.CheckChapterIsOpen(second.mID));
        data.ChangeChapterInfo(levels[0].mID, 1);
        Assert.True(data.CheckChapterIsOpen(second.mID));
        Assert.False(data.CheckChapterIsOpen(-1));

        // The map moves on to the next chapter once the level its row names has been played.
        ChapterMetaData next = ChapterMetaDataManager.Instance.MetaDataMap.Values.First(c => c.mID > GameConfig.MIN_CHAPTER_ID);
        Assert.Equal(GameConfig.MIN_CHAPTER_ID, data.GetCurrentChapter());
        data.ChangeChapterInfo(int.Parse(next.mOpenedParam), 1);
        Assert.Equal(next.mID, data.GetCurrentChapter());

        // A level asking for a chariot level and stars in its chapter (OpenedParam[0] and [1]).
        SceneMetaData hard = levels.First(s => s.mOpenedParam[0] > 1 && s.mOpenedParam[1] > 0);
        int before = hard.mOpenedParam[2];
        int needStars = hard.mOpenedParam[1];
        data.ChangeChapterInfo(before, needStars - 1);
        data.mChariotLevel = hard.mOpenedParam[0] - 1;
        Assert.False(data.CheckChapterIsOpen(hard.mID));
        data.mChariotLevel = hard.mOpenedParam[0];
        Assert.False(data.CheckChapterIsOpen(hard.mID));
        // A worse replay keeps the best stars; a better one adds to the chapter's total.
        data.ChangeChapterInfo(before, 0);
        Assert.Equal(needStars - 1, data.GetChapterInfo(before).mStarCount);
        data.ChangeChapterInfo(before, needStars);
        Assert.Equal(needStars, data.GetTotalStarNum(hard.mChapterID));
        Assert.True(data.CheckChapterIsOpen(hard.mID));
    }

    [Fact]
    public void TheMapShowsTheCurrentChapterItsOpenLevelsStarsAndDetails()
    {
        StartGame();
        using (new LocalGameServer())
        {
            PlayerDataManager.Instance.mPlayerData.mNewbieGuideID = -2;
            PlayerData data = LogIn();
            List<SceneMetaData> chapter1 = ChapterMetaDataManager.Instance.GetSmallLevelById(1);
            data.ChangeChapterInfo(chapter1[0].mID, 2);
            AppContext.PendingOpenChapterID = -1;

            // The level scene's screen: the chapter carousel of three cards, a chapter layout with a
            // button for each of chapter 1's levels.
            Prefab<UINoticePanel>(R.getResourcePath(R.UI.MainUI.UINoticePanel));
            UILevelPanel panel = Object.Instantiate(Prefab<UILevelPanel>("Test/UILevelPanel"));
            UILevelRoleItem role = Prefab<UILevelRoleItem>("Test/UILevelRoleItem");
            foreach (int slot in data.mSoldierSlots) Object.Instantiate(role, panel.mSmallLevelDetail.mRoleGrid.transform);
            UIBigLevelPanel carousel = panel.mBigLevelPanel;
            carousel.mChapterItem.gameObject.AddComponent<BoxCollider>();
            carousel.mShowList = Enumerable.Range(0, 3).Select(i => Object.Instantiate(carousel.mChapterItem, carousel.transform)).ToList();
            SmallLevelItem button = Prefab<SmallLevelItem>("Test/SmallLevelItem");
            button.mStarList = Enumerable.Range(0, 3).Select(i => new GameObject("star" + i)).ToList();
            button.mStarList.ForEach(s => { s.transform.SetParent(button.transform, false); s.SetActive(false); });
            var layout = new GameObject("LevelModel_1");
            Engine.AddResource("UI/UILevel/LevelModel_1", layout);
            new GameObject("title", typeof(UILabel)).transform.SetParent(layout.transform, false);
            foreach (SceneMetaData level in chapter1) Object.Instantiate(button, layout.transform);
            Engine.Step();

            // The player's chapter is in the middle; the next one is locked with its tip.
            Assert.Equal(1, carousel.mCurrentIndex);
            Assert.False(carousel.mShowList[1].mLockDesc.gameObject.activeSelf);
            carousel.RightClick();
            Assert.Equal(2, carousel.mCurrentIndex);
            Assert.True(carousel.mShowList[1].mLockDesc.gameObject.activeSelf);
            Assert.Equal(ChapterMetaDataManager.Instance.GetMetaData(2).mTips, carousel.mShowList[1].mLockDesc.text);
            carousel.LeftClick();
            carousel.mShowList[1].OnClickEvent();

            // Chapter 1's levels: each shown when open, with the stars earned on it.
            SmallLevelItem[] buttons = panel.mBigLevelDetail.GetComponentsInChildren<SmallLevelItem>(true);
            Assert.Equal(chapter1.Count, buttons.Length);
            for (int i = 0; i < buttons.Length; i++)
            {
                Assert.Equal(data.CheckChapterIsOpen(chapter1[i].mID), buttons[i].gameObject.activeSelf);
                ChapterInfo played = data.GetChapterInfo(chapter1[i].mID);
                Assert.Equal(played == null ? 0 : played.mStarCount, buttons[i].mStarList.Count(s => s.activeSelf));
            }

            // A level's details: its name, the coins of its loot row and the power it costs.
            buttons[1].ClickItem();
            SceneMetaData chosen = chapter1[1];
            Assert.Equal(chosen.mName, panel.mSmallLevelDetail.mLevelIndex.text);
            Assert.Equal(LoottableMetaDataManager.Instance.GetMetaData(chosen.mAwardID).mEntityNum.ToString(), panel.mSmallLevelDetail.mCoinReward.text);
            Assert.Equal("-" + chosen.mCostEnergy, panel.mSmallLevelDetail.mNeedPower.text);
        }
    }
}
