/*
 * Protobuf-serialized squares scorer state, covering faults, longest rally and the finish result
 * with its medal and normalised value.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class SquaresScorerGameState
    {
        [ProtoMember(1)] public int Faults;
        [ProtoMember(2)] public int Finish;
        [ProtoMember(3)] public string FinishText;
        [ProtoMember(4)] public int LongestRally;
        [ProtoMember(5)] public int MedalAwarded;
        [ProtoMember(6)] public float NormalisedFinish;

        public SquaresScorerGameState() { }
    }
}
