
namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Статус минигры. Окно подписки.
	/// Для возвращения в это состояние перезаходим в минигру.</summary>
	public sealed class OIF : UHF {
		public OIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		/// <summary>
		/// Base entry runs first, then OE is tied to the SRE reply.
		/// </summary>
		protected override void DD() {
			base.DD();
			MD<SRE>(new SRE(), OE);
		}
	}
}
