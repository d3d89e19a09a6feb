/*
 * Protobuf-serialized most-returns scorer state, covering returns, longest rally and the finish
 * result with its medal and normalised value.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class MostReturnsScorerGameState
    {
        [ProtoMember(1)] public int Finish;
        [ProtoMember(2)] public string FinishText;
        [ProtoMember(3)] public int LongestRally;
        [ProtoMember(4)] public int MedalAwarded;
        [ProtoMember(5)] public float NormalisedFinish;
        [ProtoMember(6)] public int Returns;

        public MostReturnsScorerGameState() { }
    }
}
