/*
 * Closing runs FQ, then the view's CP animation, then AE and the stored onClosed callback in that
 * order.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;

	public sealed class IUF : VGC<GUF>
	{
		private readonly Action onClosed;

		public IUF(Action i)
            : base(true)
		{
			this.onClosed = i;
		}

		public void DF()
		{
			base.RD.FQ();
			KC.EB(new Action<Action>(base.RD.CP)).GB(new Action(this.OnHidden)).FB(null);
		}

		private void OnHidden()
		{
			base.AE();
			this.onClosed();
		}
	}
}
