using System;
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Статус минигры. Окно ожидания.
	/// Показывает лоадер в ожидании события матча.
	/// Ждет ответа около 10 секунд.</summary>
	public sealed class LIF : CGF {
		// Включить показ лоадера
		private WB matchupWaiting;
		// Подписаться на изменения матча
		private WB matchSubscription;
		// Отсчет времени ожидания связи
		private SC timeout;
		// События соединения matches
		private QGB matchup;

		public LIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		/// <summary>
		/// The 10 s timeout starts only once the matchup is ready, so time spent preparing is not
		/// counted.
		/// </summary>
		private void OnMatchupReady() {
			timeout = DB.VC(new PNE(), 10, OnResponse, OnTimeout, false);
		}

		private void OnResponse() {
			Dalvitro.Unity.TTT.Runtime.KC.EB(Subscribe).GB(OnSubscribed).FB(null);
		}

		private void Subscribe(Action done) {
			matchSubscription = HD.MC(matchup, FB.GB(), done);
		}

		/// <summary>
		/// Every handle is released on exit whichever stage was reached; the handles not yet
		/// created are still null at that point.
		/// </summary>
		protected override void ED() {
			IJ.AB(matchupWaiting);
			IJ.AB(timeout);
			IJ.AB(matchSubscription);
			IJ.AB(matchup);
		}

		protected override void DD() {
			// Order matters: the matchup has to exist before the wait is attached to it.
			matchup = Dalvitro.Unity.TTT.Runtime.MD.DB<AHB>().Multiplayer.CreateMatchup((OEB)BB.SB, (OEB)BB.TB);
			matchupWaiting = HD.KC(matchup, BB.VB, OnMatchupReady);
		}

		private void OnTimeout() {
			EB.WC();
		}

		private void OnSubscribed() {
			EB.ED();
		}
	}
}
