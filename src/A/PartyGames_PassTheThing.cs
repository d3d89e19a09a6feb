/*
 * PPE syncs a TJE settings message before calling the abstract FD. DD builds the TJE from the
 * current settings, subscribes OnSettingsReceived and sends the message. The send marks the
 * Handshake as sent, and a received TJE marks it as received. Proceed runs when both are marked,
 * or from OnSyncTimeout, which DD registers with 1f. RPE keeps parts of an OQE in fields and
 * offers null-skipping and message-sending helpers.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public abstract class PPE : LOE
	{
		private bool started;

		private readonly Handshake handshake;

		public override void YB()
		{
			// Once Proceed has set started, YB stops calling EB.UC.
			if (started)
			{
				return;
			}
			EB.UC();
		}

		public override void BC()
		{
		}

		public override void OC()
		{
		}

		private void Proceed()
		{
			started = true;
			FD();
		}

		protected abstract void FD();

		private void OnSettingsReceived(TJE settings)
		{
			// The handler unsubscribes itself first, so a second TJE is not applied.
			DB.WC<TJE>(OnSettingsReceived);
			BB.FC(settings.LF, settings.MF, settings.OF, settings.NF, settings.PF, settings.QF);
			DB.EC(settings, 1f, null, null);
			handshake.MarkReceived();
		}

		private void Leave()
		{
			DDD.MP = new CCB();
			HD.DD();
		}

		protected PPE(KQE context, LQE options)
			: base(context, options)
		{
			handshake = new Handshake(Proceed);
		}

		protected override void DD()
		{
			HD.WB();
			ZW settings = ((YW)BB.SB).MB;
			TJE message = new TJE(settings.NB, settings.PB, settings.SB, settings.QB, settings.UB, settings.WB);
			DB.QC<TJE>(OnSettingsReceived, AB);
			// MarkSent is chained onto the send, OnSyncTimeout is registered through EB with 1f,
			// and LB is called last on the chain.
			DB.JC(message).DB(new System.Action(handshake.MarkSent)).EB(1f, OnSyncTimeout)
				.LB();
		}

		protected void RD()
		{
			Leave();
		}

		protected void SD()
		{
			EB.TC();
		}

		protected void ND()
		{
			Leave();
		}

		private void OnSyncTimeout()
		{
			// Unsubscribing here means a TJE that comes in after this path has run Proceed never
			// reaches OnSettingsReceived.
			DB.WC<TJE>(OnSettingsReceived);
			Proceed();
		}

		private sealed class Handshake
		{
			private readonly System.Action onComplete;

			private bool sent;

			private bool received;

			public Handshake(System.Action onComplete)
			{
				this.onComplete = onComplete;
			}

			public void MarkSent()
			{
				sent = true;
				TryComplete();
			}

			public void MarkReceived()
			{
				received = true;
				TryComplete();
			}

			private void TryComplete()
			{
				// Both flags are needed, set in either order. For example, if received comes
				// first, this stays false until MarkSent. Neither flag is ever reset, so any later
				// Mark call runs onComplete again.
				if (sent && received)
				{
					onComplete();
				}
			}
		}
	}

	public abstract class RPE : QPE
	{
		protected readonly BX AB;

		private readonly OQE source;

		protected readonly JBB CB;

		protected readonly AAB DB;

		protected readonly NQE EB;

		protected readonly CX FB;

		protected RPE(NQE owner, OQE services)
		{
			EB = owner;
			source = services;
			DB = services.KB;
			CB = services.KB.OB;
			AB = services.QB;
			FB = services.RB;
		}

		protected HRE QB
		{
			get
			{
				return source.LB;
			}
		}

		public void JB()
		{
			OB();
		}

		public void KB()
		{
			PB();
		}

		public virtual void NB()
		{
		}

		public virtual void LB()
		{
		}

		public void MB()
		{
		}

		protected virtual void OB()
		{
		}

		protected virtual void PB()
		{
		}

		protected void RB<T>(T item) where T : class, CD
		{
			// A null item is ignored; any other item goes to BD.AD.OC.
			if (item == null)
			{
				return;
			}
			BD.AD.OC<T>(item);
		}

		protected void SB<T>(T message) where T : WJF
		{
			CB.OC<T>(message);
		}

		protected void SB<T>(T message, System.Action onSent) where T : WJF
		{
			CB.OC<T>(message, onSent);
		}
	}
}
