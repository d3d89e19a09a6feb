/*
 * One times-up row made of a label string, a value string and a Y float.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class TimesUpViewModelRowDataGameState
    {
        [ProtoMember(1)] public string Label;
        [ProtoMember(2)] public string Value;
        [ProtoMember(3)] public float Y;

        public TimesUpViewModelRowDataGameState() { }
    }
}
