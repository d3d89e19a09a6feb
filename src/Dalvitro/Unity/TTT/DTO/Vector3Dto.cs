/*
 * Protobuf form of a vector. X, Y and Z are fields 1 to 3, and the empty constructor lets the
 * serializer create instances.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class Vector3Dto
    {
        [ProtoMember(1)] public float X;
        [ProtoMember(2)] public float Y;
        [ProtoMember(3)] public float Z;

        public Vector3Dto() { }

        public Vector3Dto(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }
}
