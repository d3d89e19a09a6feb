
/*
 * Match-creation status. Its DD takes a move from FB.FB() and passes it with RE to HD.YB, and it
 * sends GGE once that call completes.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Статус минигры. Окно создания матча.</summary>
	public sealed class HIF : CGF {
		public string RE { private get; set; }

		public HIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		public override void IC() {
			// The flag is set on the reused status before switching, so it is already in place
			// when that status starts.
			EB.LC.CE = true;
			EB.IC.VD();
			EB.CD();
		}

		public override void RC() {
			EB.JC.CE = true;
			EB.IC.WD();
			EB.AD();
		}

		protected override void DD() {
			WFD move = FB.FB();
			Dalvitro.Unity.TTT.Runtime.KC.EB(done => HD.YB(RE, move, BB.PB, done)).GB(OnMatchCreated).FB(null);
		}

		private void OnMatchCreated() {
			ID(new GGE());
		}
	}
}
