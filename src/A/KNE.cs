using System.Net;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	/// <summary>
	/// Factory object for network instances.
	/// </summary>
	public sealed class KNE : IVE
	{
		/// <summary>
		/// Static and shared by all factory instances.
		/// </summary>
		public static uint AB;

		/// <summary>
		/// Init an Network object with reliable transport, serializer,
		/// dispatcher and protocolVersion.
		/// </summary>
		public HNE BB(IPEndPoint serverEndpoint, IPEndPoint localEndpoint)
		{
			EME serializer = new EME();
			FME dispatcher = new FME();
			VLF transport = new VLF(serverEndpoint, localEndpoint);
			// The protocol version is fixed here, so every network this factory creates uses the
			// same value.
			return new HNE(transport, serializer, dispatcher, 3498193412U);
		}
	}
}
