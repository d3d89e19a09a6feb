/*
 * Close calls FQ on RD, then passes RD.CP and a callback that invokes the constructor's onClosed
 * into a KC chain.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Lanrimex.Unity.Core;

	public sealed class SpectatorModeController : VGC< ARF >
	{
		private readonly System.Action __onClosed;

		public SpectatorModeController(System.Action onClosed) : base(false)
		{
			this.__onClosed = onClosed;
		}

		public void Close()
		{
			((ZDB)this.RD).FQ();

			KC
				.EB(new System.Action<System.Action>(this.RD.CP))
				.GB(new System.Action(this.__invokeOnClosed))
				.FB(default(System.Action));
		}

		private void __invokeOnClosed()
		{
			this.__onClosed();
		}
	}
}
