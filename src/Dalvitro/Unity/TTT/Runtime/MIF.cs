
/*
 * Error status built on RHF. It sends RFE before the base EC runs, but sends KMB and JGE after the
 * base VC and WC.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Статус минигры. Окно ошибки матча.</summary>
	public sealed class MIF : RHF {
		public MIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		public override void EC() {
			ID(new RFE());
			base.EC();
		}

		public override void VC() {
			base.VC();
			ID(new KMB());
		}

		public override void WC() {
			base.WC();
			ID(new JGE());
		}
	}
}
