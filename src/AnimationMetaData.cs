/*
 * Holds one row of the animation table: an ID and, for each character state, the list of strings
 * that AnimationMetaDataManager.Init reads from that state's column.
 */
using System.Collections.Generic;
public class AnimationMetaData
{
	public int mID;
    public List<string> mStand;
    public List<string> mBorn;
    public List<string> mMove;
    public List<string> mAttack;
    public List<string> mSkill;
    public List<string> mHitted;
    public List<string> mHitDownForward;
    public List<string> mHitDownBack;
    public List<string> mHitBack;
    public List<string> mFallLie;
    public List<string> mFallLay;
    public List<string> mFall;
    public List<string> mStandUp;
    public List<string> mClimbUp;
}
