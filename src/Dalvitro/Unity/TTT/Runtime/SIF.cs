
/*
 * Subscription status. After the base DD, it sends HSE through DB.JC, calls OE when a BSE reply
 * comes, and hands 5 with EB.WC to the chain's EB step.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Статус минигры. Окно подписки.</summary>
	public sealed class SIF : UHF {
		public SIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		protected override void DD() {
			base.DD();
			DB.JC(new HSE()).CB<BSE>(OnBSE).EB(5, EB.WC).LB();
		}

		private void OnBSE(BSE e) {
			OE();
		}
	}
}
