using Data;
using Res;
using UnityEngine;


/// <summary>
/// BattleType
/// </summary>
public abstract class IBattleType
{

}
