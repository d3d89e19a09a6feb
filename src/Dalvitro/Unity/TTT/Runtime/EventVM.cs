using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Camera pose: CameraAtTablePosition is the position, FieldOfView the angle, and
    /// WatchMeAtTablePosition the pose of the second camera object.
    /// </summary>
    public class EventVM
    {
        public Vector3 CameraAtTablePosition { get; protected set; }
        public float FieldOfView { get; protected set; }
        public Vector3 WatchMeAtTablePosition { get; protected set; }
    }
}
