/*
 * Sets DB to a GTC that receives TI and a new GEB.EEB. JF passes the AB, BB and DB values of
 * LHB.IHB.DHB to the pack's PB, QB and SB.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class XNC : WNC
	{
		public XNC (Action onSceneDismissed, Action onGoToBinderClicked) : base (onSceneDismissed, onGoToBinderClicked)
		{
			var cueDelegate = new GEB.EEB ();
			// Assigned here because the base constructor leaves DB unset and every base method
			// relies on it.
			DB = new GTC (TI, cueDelegate);
		}

		protected override void JF (FPB.EPB pack)
		{
			pack.PB (LHB.IHB.DHB.AB);
			pack.QB (LHB.IHB.DHB.BB);
			pack.SB (LHB.IHB.DHB.DB);
		}
	}
}
