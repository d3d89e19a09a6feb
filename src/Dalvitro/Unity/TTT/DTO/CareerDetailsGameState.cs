/*
 * Protobuf-serialized details of a career event: a level, a numeric id, several display names and
 * a type string.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class CareerDetailsGameState
    {
        [ProtoMember(1)] public int CareerLevel;
        [ProtoMember(2)] public int Id;
        [ProtoMember(3)] public string Name;
        [ProtoMember(4)] public string NameWithoutArticle;
        [ProtoMember(5)] public string ProsName;
        [ProtoMember(6)] public string Type;

        public CareerDetailsGameState() { }
    }
}
