/*
 * Holds three floats as a protobuf-net record whose member tags 1, 2 and 3 fix how X, Y and Z are
 * serialized.
 */
using ProtoBuf;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    [ProtoBuf.ProtoContract]
    public sealed class Vector3State
    {
        [ProtoBuf.ProtoMember(1)]
        public float X;
        [ProtoBuf.ProtoMember(2)]
        public float Y;
        [ProtoBuf.ProtoMember(3)]
        public float Z;    
        /// <summary>
        /// Lets protobuf-net create an empty instance before it fills the fields by tag.
        /// </summary>
        public Vector3State()
        {
        }
        public Vector3State(float a,float b,float c)
        {
            X = a;
            Y = b;
            Z = c;    
        }
    }
}
