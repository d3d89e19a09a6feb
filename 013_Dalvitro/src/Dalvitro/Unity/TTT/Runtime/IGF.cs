using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Camera pose: DB is the position, EB the angle, and FB the pose of the second camera object.
    /// </summary>
    public class IGF
    {
        public Vector3 DB { get; protected set; }
        public float EB { get; protected set; }
        public Vector3 FB { get; protected set; }
    }
}
