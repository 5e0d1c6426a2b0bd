/// <summary>
/// Holds one chariot row for an ID and a level: stats, limits, and the models, effects and delays
/// for full, half and zero health. HP returns mBlood for any level passed in.
/// </summary>
public class ChariotMetaData
{
    public int mID;
    public int mLevel;
    public float mExperience;
    public float mBlood;
    public float mDefense;
    public int mRolenumber;
    public int mViralupper;
    public string mModelBlood100;//满血路障       
    public string mModelBlood50;//50%血路障
    public string mModelBlood0;//0%血路障
    public string mEffectBlood50;//50%特效
    public string mEffectBlood0;//0%特效
    public float mEffectDelay50;//特效1
    public float mEffectDelay0;//特效2
    public float HP(int level) { return mBlood; }
}
