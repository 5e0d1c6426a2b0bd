using UnityEngine;

/// <summary>
/// World positions of the UI roots, away from the battle field and from each other.
/// </summary>
public static class UIPositionDefine
{
    public static Vector3 UIBattleScene = new Vector3(-1000f, 1000f, 0f);
}
