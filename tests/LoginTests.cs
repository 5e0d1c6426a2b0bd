using UnityEngine;
using Xunit;

public class LoginTests : GameTest
{
    [Fact]
    public void RegisterThenLoginFillsThePlayerData()
    {
        StartGame();
        PlayerDataManager.Instance.mUserID = string.Empty;
        using (new LocalGameServer())
        {
            Prefab<UIMessageWindow>(UIRootManager.UIPATH);
            new GameObject().AddComponent<GlobalUIManager>();
            new GameObject().AddComponent<UIStartPanel>().Regist();
            RunUntil(() => !string.IsNullOrEmpty(PlayerDataManager.Instance.mUserID));
        }
        PlayerData data = PlayerDataManager.Instance.mPlayerData;
        Assert.Equal(1000, data.mGold);
        Assert.Equal(100, data.mJewel);
        Assert.Contains(data.mGoodsList, g => g.mID == 1 && g.mCount == 3);
        Assert.Contains(data.mGunList, g => g.mItemID == 1);
        Assert.NotEmpty(UIStartPanel.Passport);
    }
}
