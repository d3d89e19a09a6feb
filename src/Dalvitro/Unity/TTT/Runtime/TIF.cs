
/*
 * Status whose entry calls DB.HC with 5000 before sending HGE; IC and RC each set a CE flag on EB
 * before calling on.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class TIF : CGF {
		public TIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		/// <summary>
		/// CE on EB.LC is set first, so VD and CD already see it true.
		/// </summary>
		public override void IC() {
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
			// HGE is sent after DB.HC(5000) has been called.
			DB.HC(5000);
			ID(new HGE());
		}
	}
}
