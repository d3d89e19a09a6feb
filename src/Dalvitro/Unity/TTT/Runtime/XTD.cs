/*
 * Polymorphic protobuf base: each subtype's own fields go into a nested field under its include
 * tag, beside the shared JB, KB and LB.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// Include tags 101 to 106 must stay fixed and apart from member tags 1 to 3, or stored data
	/// decodes as the wrong type.
	/// </summary>
	[ProtoContract]
	[ProtoInclude(101, typeof(YTD))]
	[ProtoInclude(102, typeof(ZTD))]
	[ProtoInclude(103, typeof(AUD))]
	[ProtoInclude(104, typeof(BUD))]
	[ProtoInclude(105, typeof(CUD))]
	[ProtoInclude(106, typeof(DUD))]
	public class XTD : KTD
	{
		[ProtoMember(1)]
		public PUD JB;

		[ProtoMember(2)]
		public OUD KB;

		[ProtoMember(3)]
		public bool LB;

		/// <summary>
		/// Not serialized. It is true only when JB is set.
		/// </summary>
		public bool QB => JB != null;
	}
}
