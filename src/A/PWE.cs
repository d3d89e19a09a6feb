using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	/** Chose between online and offline mode. */
	public sealed class PWE : ZYB<LWE>
	{
		private readonly VU connector;
		private readonly Action onContinue;

		/** Constructor. */
		public PWE(VU connector, Action onContinue) : base(false)
		{
			this.connector = connector;
			this.onContinue = onContinue;
		}

		/** We don't care, continue. */
		public void WE()
		{
			onContinue.Invoke();
		}

		/** I don't want to play online. */
		public void XE()
		{
			YC.PL();
		}

		/** I want to play offline. */
		public void YE()
		{
			YC.OL();
		}

		/** I want to play online. */
		public void ZE()
		{
			// NotReachable only means no network route exists. Any other value still lets the
			// connection attempt run and possibly fail.
			if (UnityEngine.Application.internetReachability == UnityEngine.NetworkReachability.NotReachable)
			{
				YC.UJ();
				return;
			}

			// On success the page goes online; otherwise AJ is called.
			connector.EC(YC.QL, YC.AJ);
		}

		protected override void XC()
		{
			// Does nothing when GHE.VB is missing or GHE.WB is set.
			if (ReferenceEquals(GHE.VB, null) || GHE.WB) return;
			GHE.VB.TB();
		}
	}
}
