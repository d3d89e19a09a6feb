/*
 * XTD subtype, stored under include tag 102, carrying one MTD payload.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.Runtime
{
	[ProtoContract]
	public sealed class ZTD : XTD
	{
		[ProtoMember(1)]
		public MTD MB;
	}
}
