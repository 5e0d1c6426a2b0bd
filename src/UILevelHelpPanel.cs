/*
 * Shows the localized star help text once, when the panel starts.
 */
using UnityEngine;

public class UILevelHelpPanel : UIBasePanel 
{
    public UILabel mContent;

	void Start () {
        mContent.text = LocalizationHelper.GetValue("star_help");
	}
}
