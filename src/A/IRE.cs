/*
 * Binds a view to a presenter and keeps the multiplayer service, the client and the client's DB
 * connection. Dispose releases the disposables, then the presenter, then calls NB. LB runs
 * BD.YC.HB and then UKD.AB with ZMC.Message.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class IRE : HRE, JW, System.IDisposable
	{
		private readonly VC disposables;
		private readonly MQE presenter;
		private readonly PZ multiplayer;
		private readonly CX client;
		private IW connection;
		public IRE(PZ multiplayer, MQE presenter, CX client) : base()
		{
			this.disposables = new VC();
			this.multiplayer = multiplayer;
			this.client = client;
			this.presenter = presenter;
			// Registering here gives the presenter a way back to this view through its LB
			// property.
			this.presenter.LB = this;
			connection = client.DB;
		}

		public void Dispose()
		{
			disposables.Dispose();
			presenter.Dispose();
			NB();
		}

		public void KB()
		{
			BD.YC.IB();
		}

		public void JB(bool value, JX result, LX reason, System.Action onComplete)
		{
		}

		public void IB()
		{
		}

		/// <summary>
		/// OB is called before UKD.AB, and onComplete goes to UKD.AB together with 1.1f.
		/// </summary>
		public void LB(System.Action onComplete = null)
		{
			OB();
			UKD.AB(ZMC.Message, onComplete, 1.1f);
		}

		protected void MB(System.Action callback)
		{
		}

		private void NB()
		{
		}

		private void OB()
		{
			BD.YC.HB();
		}
	}
}
