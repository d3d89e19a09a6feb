/*
 * Returns each origin unchanged whatever the shot type, for callers that need an IPositionModifier
 * that changes nothing.
 */
using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IdentityPositionModifier : IPositionModifier
    {
        public IdentityPositionModifier()
        {
        }

        public Vector3 Modify(ShotType type, Vector3 origin)
        {
            return origin;
        }
    }
}
