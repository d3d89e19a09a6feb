/*
 * Runs an action after an optional transition. CB calls the action at once when the WFB's BB is
 * false; otherwise it builds an RCB from the WFB's CB count with FB as its callback and chains EB
 * then DB. FB calls BD.YC.HB and RCB.NB. GB then hands the RCB to UJ.AB and runs the stored
 * action.
 */
using System;
using Dalvitro.Unity.TTT.Generics;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class YBB
	{
		private readonly Action AB;

		private readonly RCB BB;

		private YBB(int a, Action b)
		{
			AB = b;
			BB = new RCB(a, FB);
		}

		public static void CB(WFB a, Action b)
		{
			if (!a.BB)
			{
				b();
				return;
			}
			int count = a.CB();
			YBB transition = new YBB(count, b);
			MC.EB(new Action<Action>(transition.EB)).GB(new Action<Action>(transition.DB)).FB();
		}

		private void DB(Action a)
		{
			BD.YC.HB();
			MC.EB(new Action<Action>(BB.MB)).GB(new Action(BD.YC.IB)).GB(a).FB();
		}

		private void EB(Action a)
		{
			MC.EB(new Action(BB.OB)).HB(0.1f).GB(a).FB();
		}

		private void FB()
		{
			BD.YC.HB();
			MC.EB(new Action<Action>(BB.NB)).GB(new Action(GB)).FB();
		}

		private void GB()
		{
			UJ.AB(BB);
			AB();
		}
	}
}
