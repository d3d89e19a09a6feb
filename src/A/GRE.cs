/*
 * Drives a small state machine for the game view. The constructor keeps the game, its OB, the
 * options and the client. It creates three states: TPE becomes the current state, UPE is exposed
 * as SB and SPE as UB. OB and NB switch to SB and UB through VB. Dispose releases the disposables
 * and exits whichever state is current.
 */
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex.Core.Diagnostics;

namespace A
{
	[Logger(LogLevels.Debug, "/logs/miniGameView.log", false, "")]
	public sealed class GRE : MQE, System.IDisposable, NQE, OQE
	{
		private readonly VC disposables;
		private QPE state;
		public GRE(BAB game, BX options, CX client) : base()
		{
			KB = game;
			TB = ((AAB)game).OB;
			QB = options;
			RB = client;
			this.state = new TPE(this, this);
			UB = new SPE(this, this);
			SB = new UPE(this, this);
		}

		public Logger PB
		{
			get;
			private set;
		}

		public BX QB
		{
			get;
			private set;
		}

		public UPE SB
		{
			get;
			private set;
		}

		public JBB TB
		{
			get;
			private set;
		}

		public AAB KB
		{
			get;
			private set;
		}

		public HRE LB { get; set; }

		/// <summary>
		/// Only forwards the message to BD.AD.OC; this class keeps no copy.
		/// </summary>
		public void MB<T>(T message) where T : class, CD
		{
			BD.AD.OC(message);
		}

		public CX RB
		{
			get;
			private set;
		}

		public SPE UB
		{
			get;
			private set;
		}

		public void Dispose()
		{
			TL.IB("******* MiniGameGuestPresenter.Dispose");
			UJ.AB(this.disposables);
			if (state != null)
				state.KB();
		}

		/// <summary>
		/// Exits the old state with KB before entering the new one with JB, so the two never
		/// overlap; state is never null here because the constructor sets it.
		/// </summary>
		public void VB(QPE nextState)
		{
			state.KB();
			state = nextState;
			state.JB();
		}

		public void OB()
		{
			VB(SB);
		}

		public void NB()
		{
			VB(UB);
		}
	}
}
