/*
 * Protobuf-serialized match setup covering arena, table, bat and ball choices, match length,
 * camera, opponent and display texts.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class MatchDetailsGameState
    {
        [ProtoMember(1)] public int ArenaIndex;
        [ProtoMember(2)] public int BallColour;
        /// <summary>
        /// BestOf and FirstTo are stored independently, and nothing here derives one from the
        /// other.
        /// </summary>
        [ProtoMember(3)] public int BestOf;
        [ProtoMember(4)] public float CameraRetreat;
        [ProtoMember(5)] public int FirstTo;
        [ProtoMember(6)] public int HumanBatIndex;
        [ProtoMember(7)] public float MaxBallBounciness;
        /// <summary>
        /// Nullable, so an absent MaxBatId stays null rather than zero.
        /// </summary>
        [ProtoMember(8)] public int? MaxBatId;
        [ProtoMember(9)] public string Player1MatchPointText;
        [ProtoMember(10)] public int Player2;
        [ProtoMember(11)] public string Player2MatchPointText;
        [ProtoMember(12)] public int TableIndex;
        [ProtoMember(13)] public string Title;
        [ProtoMember(14)] public bool TrackTrophies;
    }
}
