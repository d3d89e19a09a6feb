/*
 * Protobuf record with tags 1 to 6 holding four ints, a string and a float.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.Runtime
{
	[ProtoContract]
	public sealed class WTD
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
		/// Tags 5 and 6 hold an int then a float, the reverse of VTD.
		/// </summary>
		[ProtoMember(5)]
		public int EB;

		[ProtoMember(6)]
		public float FB;
	}
}
