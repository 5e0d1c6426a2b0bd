/*
 * Checks that player data written to local storage by one PlayerData is read back by a new one,
 * keyed by the current user id. Mail lists and the skill and soldier slot arrays must round-trip
 * field by field, and a different user id must find nothing. Each test swaps in its own user id
 * after starting the game, and Dispose puts the earlier one back.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StorageTests : GameTest
{
    string mUserID;
    /// <summary>
    /// Set only once StartAs has read the id, so Dispose does not write back a null when a test
    /// fails before starting.
    /// </summary>
    bool mStarted;

    /// <summary>Starts the game and takes the user id for this test; Dispose gives the old one back.</summary>
    void StartAs(string userID)
    {
        StartGame();
        mUserID = PlayerDataManager.Instance.mUserID;
        mStarted = true;
        PlayerDataManager.Instance.mUserID = userID;
    }

    public override void Dispose()
    {
        // The id is restored before the base Dispose resets the engine.
        if (mStarted) PlayerDataManager.Instance.mUserID = mUserID;
        base.Dispose();
    }

    [Fact]
    public void MailListSavedByPlayerDataLoadsBackInAFreshPlayer()
    {
        StartAs("mail-user");
        // Each test has its own data folder, so a fresh user starts with no stored mail.
        Assert.Null(PlayerDataLocalStorage.Instance.LoadMailData());

        var saved = new PlayerData();
        saved.AddMail(new List<Message_MailList.MailInfo>
        {
            new Message_MailList.MailInfo { mMailID = 7, mMailTitle = "Gift", mMailContent = "Take it", mMailSender = "GM", mCreateTime = 1500000000,
                mItemList = new List<Message_MailList.ItemInfo> { new Message_MailList.ItemInfo { mItemID = 1, mItemNum = 3 } } },
            new Message_MailList.MailInfo { mMailID = 8, mMailTitle = "News", mMailContent = "Hello", mMailSender = "GM", mCreateTime = 1500000100 },
        });

        // A second PlayerData shares no lists with the first, so matching fields can only come
        // from storage.
        var loaded = new PlayerData();
        loaded.LoadMailData();
        Assert.Equal(saved.mMailInfoList.Count, loaded.mMailInfoList.Count);
        for (int i = 0; i < saved.mMailInfoList.Count; i++)
        {
            MailData a = saved.mMailInfoList[i], b = loaded.mMailInfoList[i];
            Assert.Equal(a.mID, b.mID);
            Assert.Equal(a.mTitle, b.mTitle);
            Assert.Equal(a.mContent, b.mContent);
            Assert.Equal(a.mCreateDate, b.mCreateDate);
            // Only whether each attachment list is null has to match; mail 8 is given no item
            // list.
            Assert.Equal(a.mItem == null, b.mItem == null);
        }
        // The ItemInfo sent with mail 7, id 1 and count 3, comes back as its single BaseItemData.
        BaseItemData attachment = Assert.Single(loaded.mMailInfoList.Find(m => m.mID == 7).mItem);
        Assert.Equal(1, attachment.mID);
        Assert.Equal(3, attachment.mNum);

        // The mail is kept per user.
        PlayerDataManager.Instance.mUserID = "other-user";
        Assert.Null(PlayerDataLocalStorage.Instance.LoadMailData());
    }

    [Fact]
    public void SkillAndSoldierSlotsSavedByPlayerDataLoadBack()
    {
        StartAs("slot-user");
        var saved = new PlayerData();
        saved.Init();
        saved.mSkillSlots[0] = GameConfig.DEFAULT_SKILL_ID;
        saved.mSkillSlots[1] = 0;
        saved.SaveSkillSlots();
        // No save call follows, so SetSoldierSlot has to store the slots itself.
        saved.SetSoldierSlot(1, 100002);

        var loaded = new PlayerData();
        loaded.Init();
        // Init's layout must differ from the saved one; otherwise the equality checks after
        // loading would pass without any load.
        Assert.NotEqual(saved.mSkillSlots, loaded.mSkillSlots);
        Assert.NotEqual(saved.mSoldierSlots, loaded.mSoldierSlots);
        loaded.LoadSkillSlots();
        loaded.LoadSoldierSlots();
        Assert.Equal(saved.mSkillSlots, loaded.mSkillSlots);
        Assert.Equal(saved.mSoldierSlots, loaded.mSoldierSlots);

        // Another user finds nothing and keeps the layout Init gave.
        PlayerDataManager.Instance.mUserID = "other-user";
        var other = new PlayerData();
        other.Init();
        // Copies are taken before loading, so any change the loads make to these arrays shows up
        // in the comparison.
        int[] skills = (int[])other.mSkillSlots.Clone(), soldiers = (int[])other.mSoldierSlots.Clone();
        other.LoadSkillSlots();
        other.LoadSoldierSlots();
        Assert.Equal(skills, other.mSkillSlots);
        Assert.Equal(soldiers, other.mSoldierSlots);
    }
}
