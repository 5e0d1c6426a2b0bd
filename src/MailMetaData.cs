/*
 * Holds one mail template row with localized sender, title and body, plus a mail type whose enum
 * numbering starts at 1.
 */
using System;
using UnityEngine;

public class MailMetaData
{
	public int mID;
	public eMailType mMailType;
	public bool mIsSuccess;
	public string mSenderName;
	public string mTitle;
	public string mContent;

	[Serializable]
	public enum eMailType
	{
		Pay	= 1,		// 支付
		Activity,		// 活动内的邮件(暂定)
		Athletics,		// 竞技场(3-26)
		Newbie,     //新手引导
	}
}
