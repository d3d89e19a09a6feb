/*
 * Manages the environment slice and the first-render callbacks. The constructor gets a GV from
 * OD.DB and passes it OnFirstFrameRender. OB creates the VMC slice and switches server-state
 * handling to it. Until then, NB drops its callback uncalled.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;

	public sealed partial class SOB : ROB, IDisposable {
		private readonly TOB infra;
		private readonly Action onFirstStateReceive;
		private readonly Action onFirstFrameRender;
		private readonly GV renderer;
		private VMC envSlice;
		private WMC serverSlice;

		public SOB(TOB infra, Action onFirstStateReceive, Action onFirstFrameRender) {
			this.infra = infra;
			this.onFirstStateReceive = onFirstStateReceive;
			this.onFirstFrameRender = onFirstFrameRender;
			this.renderer = OD.DB<GV>();
			this.renderer.DB(OnFirstFrameRender);
			this.onServerStateUpdated = NoOnStateReceived;
		}

		public void MB(Action userActionHandler) {
			MC
				.EB(this.envSlice.LN)
				.GB(BD.YC.IB)
				.GB(userActionHandler)
				.FB((Action)null);
		}

		public void Dispose() {
			renderer.BB(OnFirstFrameRender);
			UJ.AB(envSlice);
			UJ.AB(serverSlice);
		}

		public void NB(Action cb) {
			onServerStateUpdated(cb);
		}

		public void OB(Action pbOnClosed) {
			this.envSlice = new VMC(infra.EB, onFirstStateReceive, QB, OnMapLoadComplete);
			this.onServerStateUpdated = envSlice.UM;
			envSlice.NN(pbOnClosed);
		}

		public void PB() {
			ES.MB.VB().WB(0f);
		}

		private Action<Action> onServerStateUpdated;

		private static void NoOnStateReceived(Action onFinish) { }

		/// <summary>
		/// Calls BD.YC.HB, passes itself to renderer.CB, then runs onFirstStateReceive.
		/// OnMapLoadComplete instead runs onFirstFrameRender, so the two constructor callbacks fire
		/// on different events.
		/// </summary>
		void OnFirstFrameRender() {
			BD.YC.HB();
			this.renderer.CB(OnFirstFrameRender);
			onFirstStateReceive();
		}

		void ReadyToReceiveState(Action pbOnPlayersReady) {
			serverSlice.YN(infra.FB, pbOnPlayersReady);
		}

		private static void DefaultOnMapLoadComplete(UY obj) { }

		private void OnMapLoadComplete(UY obj) {
			onFirstFrameRender();
		}
	}
}
