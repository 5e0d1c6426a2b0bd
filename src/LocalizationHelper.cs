/*
 * Turns a localization key into text for the language in GameConfig.LANGUAGE. It returns the key
 * itself when LocalizationMetaDataManager has no entry, and the CN column for any other language
 * value.
 */
using UnityEngine;

public class LocalizationHelper
{
	public static string GetValue(string key)
	{
		LocalizationMetaData metaData = LocalizationMetaDataManager.Instance.GetMetaData (key);
		if (metaData == null) {
			return key;
		}
		switch (GameConfig.LANGUAGE) {
			case eLanguageType.CN:
			{
				return metaData.mCN;
			}
			case eLanguageType.RU:
			{
				return metaData.mRU;
			}
			case eLanguageType.EN:
			{
				return metaData.mEN;
			}
			case eLanguageType.KOR:
			{
				return metaData.mKOR;
			}
			default:
			{
				return metaData.mCN;
			}
		}
	}
}
