/*
 * Protobuf-serialized half-table scorer state, covering hits, faults, multipliers, score and the
 * finish result.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class HalfTableScorerGameState
    {
        [ProtoMember(1)] public int ContiguousHits;
        [ProtoMember(2)] public int Faults;
        [ProtoMember(3)] public int Finish;
        [ProtoMember(4)] public string FinishText;
        /// <summary>
        /// MaxMultiplier and Multiplier are stored as separate values under tags 5 and 7.
        /// </summary>
        [ProtoMember(5)] public int MaxMultiplier;
        [ProtoMember(6)] public int MedalAwarded;
        [ProtoMember(7)] public int Multiplier;
        [ProtoMember(8)] public float NormalisedFinish;
        [ProtoMember(9)] public int Score;

        public HalfTableScorerGameState() { }
    }
}
