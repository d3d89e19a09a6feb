
namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Статус минигры. Окно матча в котором задан ID матча c которым нужно навигироваться.</summary>
	public sealed class IIF : DHF {
		private UGB matchSubscription;

		public string TE { private get; set; }

		public IIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		protected override void FD() {
			// A null id is turned into an empty string before the subscribe call.
			matchSubscription = HD.WB(TE ?? "", BB.SB, BB.TB, SD, ND, RD);
		}

		/// <summary>
		/// The message is sent after base entry, so the base view is already set up.
		/// </summary>
		protected override void DD() {
			GQB.DQB.RPB.EB();
			base.DD();
			ID(new JMB());
		}

		/// <summary>
		/// Exit releases the subscription made in FD.
		/// </summary>
		protected override void ED() {
			IJ.AB(matchSubscription);
		}
	}
}
