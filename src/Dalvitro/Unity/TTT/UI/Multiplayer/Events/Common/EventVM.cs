/*
 * Holds the table-level camera position, field of view and watch position that EventView moves to;
 * subclasses set them through the protected setters.
 */
using JetBrains.Annotations;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.Events.Common
{
    [PublicAPI]
    public class EventVM
    {
        public Vector3 CameraAtTablePosition { get; protected set; }
        public float FieldOfView { get; protected set; }
        public Vector3 WatchMeAtTablePosition { get; protected set; }
    }
}
