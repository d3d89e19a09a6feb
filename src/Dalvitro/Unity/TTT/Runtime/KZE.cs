/*
 * Keeps an action that YF invokes; QD calls EOE.VB.TB only when EOE.VB is not null and EOE.WB is
 * false.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class KZE : VGC<LZE>
	{
		private readonly Action executeCommand_;

		public KZE(Action executeCommand) : base(false)
		{
			this.executeCommand_ = executeCommand;
		}

		public void YF()
		{
			this.executeCommand_.Invoke();
		}

		protected override void QD()
		{
			if (EOE.VB == null) return;
			if (EOE.WB) return;
			EOE.VB.TB();
		}
	} // end of KZE
} // end of namespace Dalvitro.Unity.TTT.Runtime
