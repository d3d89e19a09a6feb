/*
 * Six-level pattern table using the CB, DB, AB and EB presets. Levels 2 and above use only AB and
 * EB, and level 5 is reused for every higher level because LB clamps the index.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class YHC : WHC
	{
		public YHC()
		{
			HB = new SC<KIC>[6];
			HB[0] = new SC<KIC>(IB(10, new KIC(CB, BIC.EB)), IB(10, new KIC(DB, CIC.CB, BIC.AB, BIC.BB)));
			HB[1] = new SC<KIC>(IB(10, new KIC(CB, BIC.AB)), IB(10, new KIC(AB, CIC.CB, BIC.DB, BIC.EB)));
			// This level has a single pattern, so SpawnPattern's repeat check depends on what
			// sequence.CB reports here.
			HB[2] = new SC<KIC>(IB(10, new KIC(AB, CIC.CB, BIC.DB, BIC.DB)));
			// The weights total 50: the two AB patterns carry 30 and the two EB patterns 20. Level
			// 4 swaps these shares.
			HB[3] = new SC<KIC>(
				IB(15, new KIC(AB, CIC.AB, BIC.DB, BIC.DB)), 
				IB(15, new KIC(AB, CIC.BB, BIC.DB, BIC.DB)), 
				IB(10, new KIC(EB, CIC.AB, BIC.DB, BIC.DB)), 
				IB(10, new KIC(EB, CIC.BB, BIC.DB, BIC.DB)));

			HB[4] = new SC<KIC>(
				IB(15, new KIC(EB, CIC.AB, BIC.DB, BIC.DB)), 
				IB(15, new KIC(EB, CIC.BB, BIC.DB, BIC.DB)), 
				IB(10, new KIC(AB, CIC.AB, BIC.DB, BIC.DB)), 
				IB(10, new KIC(AB, CIC.BB, BIC.DB, BIC.DB)));

			HB[5] = new SC<KIC>(IB(10, new KIC(EB, CIC.AB, BIC.DB, BIC.DB)), IB(10, new KIC(EB, CIC.BB, BIC.DB, BIC.DB)));
		}
	}
}
