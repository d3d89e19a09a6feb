/*
 * Serializable sprite rectangle given by X, Y, W and H floats, plus a counter-clockwise rotation
 * flag.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class SpriteDto
    {
        [ProtoMember(1)] public float X;
        [ProtoMember(2)] public float Y;
        [ProtoMember(3)] public float W;
        [ProtoMember(4)] public float H;
        [ProtoMember(5)] public bool RotateCcw;
    }
}
