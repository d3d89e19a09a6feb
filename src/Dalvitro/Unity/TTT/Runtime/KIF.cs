
namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Статус минигры. Окно матча.
	/// В этом окне показываются правила из матча и состояния матча.</summary>
	public sealed class KIF : DHF {
		private UGB matchSubscription;

		public string RE { private get; set; }

		public WFD UE { private get; set; }

		public KIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		/// <summary>
		/// The id and move must be set through TC before entry, or null values reach DC.
		/// </summary>
		protected override void FD() {
			matchSubscription = HD.DC(RE, BB.SB, BB.TB, UE, BB.PB, SD, ND, RD);
		}

		protected override void DD() {
			GQB.DQB.RPB.BB();
			base.DD();
		}

		protected override void ED() {
			IJ.AB(matchSubscription);
		}
	}
}
