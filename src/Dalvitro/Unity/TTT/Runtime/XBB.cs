/*
 * WBB variant whose FB builds a CLD and registers HB with it. HB takes the CLD's ASC from DM and
 * chains its ME, HF and then GMD.JB. GB returns a new DVD whose MainMenu comes from the CLD's JE,
 * so FB must run first.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class XBB : WBB, IDisposable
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
			DVD state = new DVD();
			state.MainMenu = AB.JE();
			return state;
		}

		private void HB()
		{
			ASC monoMatch = AB.DM();
			MC.EB(new Action<Action>(monoMatch.ME)).HB(0.1f).GB(new Action<Action>(monoMatch.HF)).GB(new Action(GMD.JB)).FB();
		}
	}
}
