/*
 * XTD subtype, stored under include tag 101, carrying one ITD payload.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.Runtime
{
	[ProtoContract]
	public sealed class YTD : XTD
	{
		[ProtoMember(1)]
		public ITD MB;
	}
}
