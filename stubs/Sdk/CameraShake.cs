// Stand-in for Thinksquirrel's CameraShake (namespace ThinksquirrelSoftware.Utilities), as src/BattleScene.cs
// holds and calls it. Plain: the game never starts a shake (BattleScene.ShakeCamera is empty), so there is
// never one to cancel.
using UnityEngine;

namespace ThinksquirrelSoftware.Utilities
{
    public class CameraShake : MonoBehaviour
    {
        /// <summary>Stops every running shake; none runs here.</summary>
        public static void CancelShake()
        {
        }
    }
}
