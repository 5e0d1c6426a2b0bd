/*
 * Runs registration and login against a local game server, driving UIStartPanel and waiting for
 * the player data to change. The second test checks that a refused login shows the server's error
 * code and leaves earlier data alone.
 */
using UnityEngine;
using Xunit;

public class LoginTests : GameTest
{
    [Fact]
    public void RegisterThenLoginFillsThePlayerData()
    {
        StartGame();
        // Cleared so the wait that follows ends only when this registration sets a user ID.
        PlayerDataManager.Instance.mUserID = null;
        using (new LocalGameServer())
        {
            Prefab<UIMessageWindow>(UIRootManager.UIPATH);
            new GameObject().AddComponent<GlobalUIManager>();
            new GameObject().AddComponent<UIStartPanel>().Regist();
            RunUntil(() => !string.IsNullOrEmpty(PlayerDataManager.Instance.mUserID));
        }
        PlayerData data = PlayerDataManager.Instance.mPlayerData;
        // These are the values the local server gives a new account.
        Assert.Equal(1000, data.mGold);
        Assert.Equal(100, data.mJewel);
        Assert.Contains(data.mGoodsList, g => g.mID == 1 && g.mCount == 3);
        Assert.Contains(data.mGunList, g => g.mItemID == 1);
        Assert.NotEmpty(UIStartPanel.Passport);
    }

    [Fact]
    public void LoginWithAWrongPasswordShowsTheServersCodeAndLeavesThePlayerData()
    {
        StartGame();
        PlayerDataManager.Instance.mUserID = null;
        using (new LocalGameServer())
        {
            UIMessageWindow window = Prefab<UIMessageWindow>(UIRootManager.UIPATH);
            new GameObject().AddComponent<GlobalUIManager>();
            new GameObject().AddComponent<UIStartPanel>().Regist();
            RunUntil(() => !string.IsNullOrEmpty(PlayerDataManager.Instance.mUserID));

            // Both are set as markers, so any overwrite by the failed login would show.
            PlayerDataManager.Instance.mUserID = null;
            PlayerDataManager.Instance.mPlayerData.mGold = -1;
            // One extra character makes the password wrong.
            UIStartPanel.Login(UIStartPanel.Passport, UIStartPanel.Password + "0", Define.RETAILID);
            RunUntil(() => UIMessageWindow.Instance.mDiaglogPanel.gameObject.activeSelf);
            Assert.Equal("LoginError : 201001", UIMessageWindow.Instance.mContent.text);
            // The error closes the wait panel as it opens the dialog.
            Assert.False(UIMessageWindow.Instance.mWaitPanel.activeSelf);
        }
        // Checked after the server is disposed: the refused login set no ID and no gold.
        Assert.Null(PlayerDataManager.Instance.mUserID);
        Assert.Equal(-1, PlayerDataManager.Instance.mPlayerData.mGold);
    }
}
