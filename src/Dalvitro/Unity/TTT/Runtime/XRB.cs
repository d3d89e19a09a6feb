/*
 * Turns a points total into a level from 0 to 8 using eight thresholds. CB then calls GD on every
 * entry from that level down whose ED is set, and returns null if that level's entry had FD set
 * before the loop ran.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class XRB
    {
        private static readonly int[] thresholds;

        static XRB()
        {
            thresholds = new int[] {
                1050,
                RZB.VB(5).LC - 50,
                RZB.VB(8).LC - 50,
                RZB.VB(14).LC - 50,
                RZB.VB(17).LC - 50,
                RZB.VB(20).LC - 50,
                RZB.VB(26).LC - 50,
                RZB.VB(26).LC };
        }

        private static int FindLevel(int points)
        {
            // Scans from the top, so the highest-index threshold reached wins. Any total of 1050
            // points or more gives at least level 1, and a total below every threshold gives 0.
            for (int i = thresholds.Length - 1; i >= 0; i--) {
                int threshold = thresholds[i];
                if (points >= threshold) {
                    return AdjustLevel(i + 1);
                }
            }
            return 0;
        }

        public static int? CB(int points)
        {
            int level = FindLevel(points);
            bool claimed = JPB.QB.UB[level].FD;
            for (int i = level; i >= 0; i--) {
                KNB entry = JPB.QB.UB[i];
                if (entry.ED) {
                    entry.GD();
                }
            }
            if (claimed) {
                return null;
            }
            return level;
        }

        private static int AdjustLevel(int level)
        {
            // Level 8 drops to 7 while the YB record at RZB.EB has OD at int.MaxValue.
            if (level == 8) {
                TNB record = JPB.QB.YB[RZB.EB];
                if (record.OD >= int.MaxValue) {
                    return 7;
                }
            }
            return level;
        }
    }
}
