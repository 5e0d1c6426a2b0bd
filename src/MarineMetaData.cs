/*
 * Holds one marine entry as public fields; a new instance starts locked, with mIsLock set to true.
 */
using UnityEngine;

public class MarineMetaData
{
	public int mID;
	public int mType;
	public string mName;
	public string mDesignation;
	public string mDescription;
	public string mModel;
	public string mHeadIcon;
	public string mProfessionIcon;
	public string mRoleImage;
	public int mDefaultEquipGun;
	public int mEquipGunID;
	public bool mIsLock = true;
}
