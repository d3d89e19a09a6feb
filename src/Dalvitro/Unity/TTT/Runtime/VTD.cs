/*
 * Protobuf record with tags 1 to 6 holding four ints, a string and a float.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.Runtime
{
	[ProtoContract]
	public sealed class VTD
	{
		[ProtoMember(1)]
		public int AB;

		[ProtoMember(2)]
		public int BB;

		[ProtoMember(3)]
		public string CB;

		[ProtoMember(4)]
		public int DB;

		/// <summary>
		/// Tag 5 holds a float here but an int in WTD.
		/// </summary>
		[ProtoMember(5)]
		public float EB;

		[ProtoMember(6)]
		public int FB;
	}
}
