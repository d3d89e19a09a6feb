
namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Статус минигры. Окно отсутствия соединения.
	/// Для возвращения в этот статус перезаходим в минигру.</summary>
	public sealed class NIF : SHF {
		public NIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		/// <summary>
		/// Base entry runs first, then HE is tied to the BSE reply.
		/// </summary>
		protected override void DD() {
			base.DD();
			MD<BSE>(new BSE(), HE);
		}
	}
}
