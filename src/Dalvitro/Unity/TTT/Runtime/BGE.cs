/*
 * When KN runs, it registers ShowPrompt with NR.BL. The prompt's confirm callback hands GE.OP a
 * new WFE, and its cancel callback a new AGE. PM hands GE.OP a new ZFE.
 */
using System;
using Lanrimex;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class BGE : VFE
	{
		public BGE(GDE a) : base(a)
		{
		}

		public override void PM()
		{
			this.GE.OP(new ZFE(this.GE));
		}

		private void ShowPrompt()
		{
			this.MR.VC(new HHE(), 10f, new Action(this.OnConfirm), new Action(this.OnCancel), false).BB(this);
		}

		protected override void KN()
		{
			this.NR.BL(new Action(this.ShowPrompt));
		}

		private void OnConfirm()
		{
			this.GE.OP(new WFE(this.GE));
		}

		private void OnCancel()
		{
			this.GE.OP(new AGE(this.GE));
		}
	}
}
