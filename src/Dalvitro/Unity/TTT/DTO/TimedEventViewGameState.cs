/*
 * Camera setup for a timed event, made of camera and watch-me positions plus a field of view.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class TimedEventViewGameState
    {
        [ProtoMember(1)] public Vector3Dto CameraPosition;
        [ProtoMember(2)] public Vector3Dto WatchMePosition;
        [ProtoMember(3)] public float FieldOfView;

        public TimedEventViewGameState()
        {
            // Both positions are created here so a new instance holds no null position.
            CameraPosition = new Vector3Dto();
            WatchMePosition = new Vector3Dto();
        }
    }
}
