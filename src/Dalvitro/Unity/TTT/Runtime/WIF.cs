/*
 * Guest mini-game view that registers itself as the AIF's LB in the constructor and keeps core,
 * server and server.DB. Dispose calls Dispose on its subscriptions and on the AIF, then runs
 * Cleanup, which is empty.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Представление минигры гостя.</summary>
	public sealed class WIF : VIF, TDB, IDisposable {
		private readonly TC subscriptions;
		private readonly AIF miniGameView;
		private readonly DHB core;
		private readonly SEB server;
		private UPD state;
		private HM handle;
		private OD data;
		private SDB serverData;

		public WIF(DHB core, AIF matchView, SEB server) {
			subscriptions = new TC();
			this.core = core;
			this.server = server;
			miniGameView = matchView;
			miniGameView.LB = this;
			serverData = server.DB;
		}

		public void Dispose() {
			subscriptions.Dispose();
			miniGameView.Dispose();
			Cleanup();
		}

		public void KB() {
			ZC.WC.IB();
		}

		public void JB(bool enabled, ZEB side, BFB mode, Action callback) {
		}

		public void IB() {
		}

		/// <summary>
		/// Prepare calls ZC.WC.HB first, and then TND.AB receives UTC.HB, the optional onComplete,
		/// which may stay null, and 1.1f.
		/// </summary>
		public void LB(Action onComplete = null) {
			Prepare();
			TND.AB(UTC.HB, onComplete, 1.1f);
		}

		protected void MB(Action callback) {
		}

		void Cleanup() {
		}

		void Prepare() {
			ZC.WC.HB();
		}
	}
}
