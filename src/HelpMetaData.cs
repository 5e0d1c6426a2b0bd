/*
 * Holds one help entry: its category, icon, and localized title and body text.
 */
using UnityEngine;

public class HelpMetaData
{
	public int mID;
	public eHelpType mType;
	public string mIcon;
	public string mTitle;
	public string mContent;
}
