using ProtoBuf;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
    [ProtoBuf.ProtoContract]
    public sealed class SAE
    {
        /// <summary>
        /// Field numbers 1-3 define the wire format; changing them breaks reading data serialized
        /// earlier.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        public float AB;
        [ProtoBuf.ProtoMember(2)]
        public float BB;
        [ProtoBuf.ProtoMember(3)]
        public float CB;    
        /// <summary>
        /// protobuf-net needs this parameterless constructor to create instances when
        /// deserializing.
        /// </summary>
        public SAE()
        {
        }
        public SAE(float a,float b,float c)
        {
            AB = a;
            BB = b;
            CB = c;    
        }
    }
}
