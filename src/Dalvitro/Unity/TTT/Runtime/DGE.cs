/*
 * Wraps the MFE's MR, LR and NR in a UGE whose two callbacks call GE.GS or GE.MS. KN runs that
 * handler only when MR.CC holds, and otherwise falls back to PM, which calls GE.FS.
 */
using System;
using Lanrimex;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class DGE : QBE
	{
		readonly UGE handler;
		
		public DGE(MFE a) : base(a)
		{
			this.handler = new UGE(this, a.MR, a.LR, a.NR, new Action(this.OnFirst), new Action(this.OnSecond));
		}

		public override void PM()
		{
			this.GE.FS();
		}

		private void OnSecond()
		{
			this.GE.MS();
		}

		private void OnFirst()
		{
			this.GE.GS();
		}

		protected override void KN()
		{
			this.MR.FC();
			this.NR.TL();
			// FC and TL run before this check, so they happen even when PM ends the call early.
			if(this.MR.CC == false)
			{
				this.PM();
				return;
			}
			this.handler.CM();
			this.GE.BS.TL();
		}
	}
}
