/*
 * XTD subtype, stored under include tag 105, carrying one VTD payload.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.Runtime
{
	[ProtoContract]
	public sealed class CUD : XTD
	{
		[ProtoMember(1)]
		public VTD MB;
	}
}
