/*
 * Forwards crowd-reaction events over the network. Each public method wraps one ProxyCrowdEvents
 * value in a CrowdEventCommand and sends it through the INetwork given at construction; the
 * disposer goes to the YObject base.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
	using IDisposer = Dalvitro.Unity.IDisposer;

	public class ProxyCrowd : YObject
	{
		private readonly INetwork network;

		public ProxyCrowd(IDisposer disposer, INetwork network)
			: base(disposer)
		{
			this.network = network;
		}

		public void HumanHitsAce()
		{
			Send(ProxyCrowdEvents.HumanHitsAce);
		}

		public void HumanLosesLongRally()
		{
			Send(ProxyCrowdEvents.HumanLosesLongRally);
		}

		public void HumanWinsLongRally()
		{
			Send(ProxyCrowdEvents.HumanWinsLongRally);
		}

		public void HumanWinsWithEndOfTableHit()
		{
			Send(ProxyCrowdEvents.HumanWinsWithEndOfTableHit);
		}

		public void HumanWinsWithFastSmash()
		{
			Send(ProxyCrowdEvents.HumanWinsWithFastSmash);
		}

		public void HumanWinsWithSmash()
		{
			Send(ProxyCrowdEvents.HumanWinsWithSmash);
		}

		/// <summary>
		/// Every event takes this one path, so the INetwork must stay usable for as long as
		/// notifications can fire.
		/// </summary>
		private void Send(ProxyCrowdEvents e)
		{
			network.Send<CrowdEventCommand>(new CrowdEventCommand(e));
		}
	}
}
