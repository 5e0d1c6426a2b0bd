using UnityEngine;


/// <summary>
/// BattleType
/// </summary>
public abstract class IBattleType
{

}
