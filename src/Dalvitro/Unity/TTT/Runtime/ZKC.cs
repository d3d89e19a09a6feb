/*
 * Fills a results panel with three rows, or four when time saved is given, comparing this game's
 * faults with the stored best.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZKC : MEC
    {
        public ZKC(int faults, int? bestRecord, int bestRally, int[] bonusPoints, BAD medal, bool ignoreRecords) : this(3, faults, bestRecord, bestRally, bonusPoints, medal, ignoreRecords)
        {
        }

        public ZKC(int faults, int? bestRecord, int bestRally, int timeSaved, int[] bonusPoints, BAD medal, bool ignoreRecords) : this(4, faults, bestRecord, bestRally, bonusPoints, medal, ignoreRecords)
        {
            // Runs after the private constructor has filled rows 0 to 2.
            this.VB[3].FB = "Time Saved:";
            this.VB[3].GB = JK.BB("{0} {1}", new object[] { timeSaved, JK.IB("second", timeSaved, null) });
        }

        private ZKC(int number, int faults, int? bestRecord, int bestRally, int[] bonusPoints, BAD medal, bool ignoreRecords) : base(bonusPoints, medal, ignoreRecords)
        {
            this.UB = 20f;
            // MHC.DB receives the row count, 3 or 4, and every index written below must fall
            // inside it.
            this.VB = MHC.DB(number);
            // A new best needs either no stored record or strictly fewer faults: 3 against 5
            // counts, while 3 against 3 does not and shifts UB to -26.
            this.PB = !bestRecord.HasValue || (faults < bestRecord.Value);
            if (this.PB)
            {
                this.VB[0].FB = "New Personal Best:";
                this.VB[1].FB = "Previous Record:";
            }
            else
            {
                this.VB[0].FB = "This Game:";
                this.VB[1].FB = "Personal Best:";
                this.UB = -26f;
            }
            this.VB[0].GB = JK.BB("{0} {1}", new object[] { faults, JK.IB("fault", faults, null) });
            // Without a record, the previous value shows as a dash.
            this.VB[1].GB = bestRecord.HasValue ? JK.BB("{0} {1}", new object[] { bestRecord, JK.IB("fault", bestRecord.Value, null) }) : "-";
            this.VB[2].FB = "Longest Rally:";
            this.VB[2].GB = JK.BB("{0} {1}", new object[] { bestRally, JK.IB("return", bestRally, null) });
        }
    }
}
