/*
 * Fills one help entry's icon, title and body text from HelpMetaData.
 */
using UnityEngine;

public class UIHelpItem : UIBaseItem {
    public UILabel mContent;

    public void Init(HelpMetaData data) {
        mIcon.spriteName = data.mIcon;
        mName.text = data.mTitle;
        mContent.text = data.mContent;
    }
}
