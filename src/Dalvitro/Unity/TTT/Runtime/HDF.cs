/*
 * Fills the ADF base's four label/value rows from a score, an optional previous best and two
 * further stats. The labels and the VB value are chosen by whether the score beats the previous
 * best.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HDF : ADF
    {
        public HDF(int score, int? previousBest, int firstStat, int secondStat, int[] scores, ODD mode, bool hasOptions, int index, BEF strings) : base(scores, mode, hasOptions, index, strings)
        {
            base.set_VB(95f);
            // A missing previous best counts as 0. With none, any score above 0 sets QB, while a
            // score of 0 does not.
            base.set_QB(score > previousBest.GetValueOrDefault());
            base.set_WB(UOC.DB(4));
            // When QB is true, VB stays at 95 and the HB/MB labels are used; otherwise the EB/KB
            // labels are used and VB drops to 38.
            if (base.get_QB())
            {
                base.get_WB()[0].FB = strings.HB.IB;
                base.get_WB()[1].FB = strings.MB.IB;
            }
            else
            {
                base.get_WB()[0].FB = strings.EB.IB;
                base.get_WB()[1].FB = strings.KB.IB;
                base.set_VB(38f);
            }
            base.get_WB()[0].GB = XJ.BB("{0:N0}", score);
            // Row 1 shows "-" when there is no previous best. Every value is formatted with the
            // same "{0:N0}" pattern.
            base.get_WB()[1].GB = (previousBest == null) ? "-" : XJ.BB("{0:N0}", previousBest);
            base.get_WB()[2].FB = strings.AB.IB;
            base.get_WB()[2].GB = XJ.BB("{0:N0}", firstStat);
            base.get_WB()[3].FB = strings.DB.IB;
            base.get_WB()[3].GB = XJ.BB("{0:N0}", secondStat);
        }
    }
}
