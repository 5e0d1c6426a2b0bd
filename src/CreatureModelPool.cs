using UnityEngine;

/// <summary>
/// Where pooled creature models wait while they are not in play.
/// </summary>
public static class CreatureModelPool
{
    /// <summary>
    /// Far off every battle field, so a parked model is never seen.
    /// </summary>
    public static readonly Vector3 PosRestSpace = new Vector3(-10000f, -10000f, 0f);
}
