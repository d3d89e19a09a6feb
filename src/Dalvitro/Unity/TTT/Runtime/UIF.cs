/*
 * Mini-game presenter that keeps one current EHF status, starting with an HHF created in the
 * constructor. It switches through VB, which calls KB on the old status and JB on the new one. OB
 * and NB switch to the IHF and GHF instances built once in the constructor, and MB hands a message
 * to ZC.YC.OC. Dispose calls KB on the current status.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Представление минигры гостя. Простая роль внешнего представления.
	/// Предоставляет API доступ к контроллерам и представлениям статусов.
	/// Управляет переключениями между контроллерами статусов.</summary>
	[Lanrimex.Core.Diagnostics.Logger(Lanrimex.Core.Diagnostics.LogLevels.Debug, "/logs/miniGameView.log", false, "")]
	public sealed class UIF : AIF, IDisposable, BIF, CIF {
		private readonly TC subscriptions;
		private EHF currentStatus;

		public FDG PB { get; private set; }

		public REB QB { get; private set; }

		public IHF SB { get; private set; }

		public XIB TB { get; private set; }

		public PHB KB { get; private set; }

		public VIF LB { get; set; }

		public void MB<A>(A message) where A : class, AD {
			ZC.YC.OC(message);
		}

		public SEB RB { get; private set; }

		public GHF UB { get; private set; }

		public UIF(QHB core, REB client, SEB server) {
			KB = core;
			TB = ((PHB)core).OB;
			QB = client;
			RB = server;
			currentStatus = new HHF(this, this);
			UB = new GHF(this, this);
			SB = new IHF(this, this);
		}

		public void Dispose() {
			FL.IB("******* MiniGameGuestPresenter.Dispose");
			IJ.AB(subscriptions);
			if (currentStatus != null) {
				currentStatus.KB();
			}
		}

		/// <summary>
		/// Same old-then-new order as FIF.OC: passing the status that is already current calls KB
		/// and then JB on the same object.
		/// </summary>
		public void VB(EHF status) {
			currentStatus.KB();
			currentStatus = status;
			currentStatus.JB();
		}

		public void OB() {
			VB(SB);
		}

		public void NB() {
			VB(UB);
		}
	}
}
