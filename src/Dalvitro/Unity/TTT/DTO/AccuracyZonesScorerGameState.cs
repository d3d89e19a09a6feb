/*
 * Protobuf-serialized snapshot of the accuracy-zones scorer, covering hit counts and the finish
 * result.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class AccuracyZonesScorerGameState
    {
        /// <summary>
        /// Tag numbers, not field order, fix the wire layout, so renumbering them breaks data
        /// already saved.
        /// </summary>
        [ProtoMember(1)] public int ContiguousHits;
        [ProtoMember(2)] public int Finish;
        [ProtoMember(3)] public string FinishText;
        [ProtoMember(4)] public int Hits;
        [ProtoMember(5)] public int MedalAwarded;
        [ProtoMember(6)] public float NormalisedFinish;

        public AccuracyZonesScorerGameState() { }
    }
}
