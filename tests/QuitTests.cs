using UnityEngine;
using Xunit;

public class QuitTests : GameTest
{
    [Fact]
    public void BackOpensOneQuitDialogThatPausesTimeUntilAnswered()
    {
        StartGame();
        // The message window's prefab shows no dialog until asked.
        Prefab<UIMessageWindow>(UIRootManager.UIPATH).mDiaglogPanel.gameObject.SetActive(false);
        UIMessageWindow window = UIMessageWindow.Instance;
        Assert.False(window.mDiaglogPanel.gameObject.activeSelf);

        // Held over several frames, the key opens the dialog once and pauses the game.
        Input.Press(KeyCode.Escape);
        for (int i = 0; i < 5; i++) Engine.Step();
        Input.Release(KeyCode.Escape);
        Assert.True(window.mDiaglogPanel.gameObject.activeSelf);
        Assert.True(window.mSureBtn.gameObject.activeSelf && window.mCancleBtn.gameObject.activeSelf);
        Assert.Equal(LocalizationHelper.GetValue("DialogText09"), window.mContent.text);
        Assert.Equal(0f, Time.timeScale);

        // Cancel gives back the time scale from before the dialog (a second dialog would have saved 0).
        window.OnCancleBtnClick();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(window.mDiaglogPanel.gameObject.activeSelf);
        Engine.Step();
        Assert.False(Engine.QuitRequested);

        // Back again opens it again; its quit ends the application.
        Input.Press(KeyCode.Escape);
        Engine.Step();
        Input.Release(KeyCode.Escape);
        Assert.Equal(0f, Time.timeScale);
        window.OnSureBtnClick();
        Assert.True(Engine.QuitRequested);
    }
}
