
/*
 * Hints status whose empty YB and BC do nothing. Its DD calls JD, sends FSB, and then passes EB.RC
 * and CB.HD.LB to HD.AC.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Статус минигры. Окно подсказок.</summary>
	public sealed class PIF : CGF {
		public PIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		public override void YB() {
		}

		public override void BC() {
		}

		protected override void DD() {
			JD();
			ID(new FSB());
			HD.AC(EB.RC, CB.HD.LB);
		}
	}
}
