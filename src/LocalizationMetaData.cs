/*
 * Holds one localization row: its key and the text for each supported language.
 */
using UnityEngine;

public class LocalizationMetaData
{
	public string mID;
	public string mCN;
	public string mEN;
	public string mRU;
	public string mKOR;
}
