/*
 * Five-level pattern table. Level 0 offers the BB preset at Left, Right or Centre, all weighted
 * 10. Later levels shift to the CB, DB and AB presets, and level 4 holds one pattern, which LB
 * also uses for every higher level.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class XHC : WHC
	{
		public XHC()
		{
			HB = new SC<KIC>[5];
			HB[0] = new SC<KIC>(IB(10, new KIC(BB, HYC.Left)), IB(10, new KIC(BB, HYC.Right)), IB(10, new KIC(BB, HYC.Centre)));

			HB[1] = new SC<KIC>(IB(10, new KIC(CB, CIC.AB, BIC.BB, BIC.BB)), IB(10, new KIC(CB, CIC.BB, BIC.BB, BIC.BB)), IB(10, new KIC(DB, CIC.CB, BIC.BB, BIC.BB)));

			HB[2] = new SC<KIC>(IB(10, new KIC(CB, BIC.EB)), IB(10, new KIC(DB, CIC.CB, BIC.AB, BIC.BB)));

			HB[3] = new SC<KIC>(IB(10, new KIC(CB, BIC.EB)), IB(10, new KIC(AB, CIC.CB, BIC.DB, BIC.EB)));

			HB[4] = new SC<KIC>(IB(10, new KIC(AB, CIC.CB, BIC.DB, BIC.DB)));
		}
	}
}
