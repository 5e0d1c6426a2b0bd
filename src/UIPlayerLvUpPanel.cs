/*
 * Shows a level number on a panel; hiding destroys its GameObject outright rather than running the
 * base hide.
 */
using UnityEngine;

public class UIPlayerLvUpPanel : UIBasePanel {

    public const string LEVEL_UP_PANEL_PATH = "UI/MainUI/UIPlayerLvUpPanel";

    public UIGrid mGrid;
    public UISprite mIconModel;
    public UILabel mLevel;
    public Transform mBack;

    public UIPlayerLvUpPanel()
    {
    }
    public void Init(int level)
    {
        mLevel.text = level.ToString();
    }
    public override void HidePanel()
    {
        Destroy(gameObject);
    }
}
