using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class TMC
    {
        /// <summary>
        /// True for either ball layer, Ball or P1Ball. P2Ball doesn't count.
        /// </summary>
        public static bool AB(
            this GameObject aGameObject
        )
        {
            var m = aGameObject.layer;
            return m == WJ.EB(BNC.FB) || m == WJ.EB(BNC.NB);
        }
    }
}
