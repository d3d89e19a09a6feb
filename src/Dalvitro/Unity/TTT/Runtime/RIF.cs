
/*
 * No-connection status. After the base DD, it sends ESE through DB.JC, calls HE when an SRE reply
 * comes, and hands 5 with EB.WC to the chain's EB step.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Статус минигры. Окно отсутствия интернет-подключения.</summary>
	public sealed class RIF : SHF {
		public RIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		protected override void DD() {
			base.DD();
			DB.JC(new ESE()).CB<SRE>(OnSRE).EB(5, EB.WC).LB();
		}

		private void OnSRE(SRE e) {
			HE();
		}
	}
}
