
namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Точка входа и старта жизненного цикла состояний минигры.
	/// Не стоит реинстанциировать этот класс.</summary>
	public sealed class JIF : CGF {
		public JIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		/// <summary>
		/// If the check on DB.CC fails, the flow goes to the error path without sending TFE.
		/// </summary>
		public override void AC() {
			if (!DB.CC) {
				EB.VC();
				return;
			}

			DB.FC();

			ID(new TFE());

			// The setting on BB picks between the help status and the waiting status.
			if (BB.RB) {
				EB.BD();
			} else {
				EB.SC();
			}
		}
	}
}
