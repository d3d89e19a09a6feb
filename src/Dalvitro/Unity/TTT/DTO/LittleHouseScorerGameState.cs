/*
 * Protobuf-serialized little-house scorer state, covering contiguous hits, houses won and the
 * finish result.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class LittleHouseScorerGameState
    {
        [ProtoMember(1)] public int ContiguousHits;
        [ProtoMember(2)] public int Finish;
        [ProtoMember(3)] public string FinishText;
        [ProtoMember(4)] public int MedalAwarded;
        [ProtoMember(5)] public float NormalisedFinish;
        /// <summary>
        /// Tag 6 follows the finish fields, because tags rather than declaration order fix the wire
        /// layout.
        /// </summary>
        [ProtoMember(6)] public int HousesWon;

        public LittleHouseScorerGameState() { }
    }
}
