/*
 * WBB variant whose FB calls GMD.FB, calls GM on a new CLD, hands its HF to NJ.AB(0.1f).BB and
 * returns it; GB yields no state.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class CCB : WBB, IDisposable
	{
		private CLD AB;

		public void Dispose()
		{
			
		}

		public CLD FB()
		{
			GMD.FB();
			AB = new CLD();
			AB.GM();
			NJ.AB(0.1f).BB(AB.HF);
			return AB;
		}

		public DVD GB()
		{
			return null;
		}
	}
}
