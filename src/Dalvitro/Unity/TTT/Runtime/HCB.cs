/*
 * WBB variant whose FB builds a CLD and registers HB with it. HB takes the CLD's GCB and chains
 * its ME, then HF, then IB, which calls GMD.JB(0.3f). GB yields no state.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class HCB : WBB, IDisposable
	{
		private CLD AB;

		public void Dispose()
		{
			
		}

		public CLD FB()
		{
			GMD.FB();
			AB = new CLD();
			AB.ME(HB);
			return AB;
		}

		public DVD GB()
		{
			return null;
		}

		private void HB()
		{
			GCB matchmaking = AB.EM();
			MC.EB(new Action<Action>(matchmaking.ME)).GB(new Action<Action>(matchmaking.HF)).GB(new Action(IB)).FB();
		}

		private static void IB()
		{
			GMD.JB(0.3f);
		}
	}
}
