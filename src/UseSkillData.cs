/// <summary>
/// Plain record of a skill's id and level, a time value and an x position.
/// </summary>
public class UseSkillData
{
	public int nID;

	public int nLevel;

	public float mTime;

	public float mPosX;
}
