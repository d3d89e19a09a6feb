/*
 * Gathers one match into read-only data made of three parts: SBF holds per-round scores and icons,
 * TBF holds totals and player fields, and UBF holds six statistics as strings plus an outcome
 * function. UB and VB are read from settings once in the constructor. TB calls its provider on
 * every read. KB and LB are the two factories: KB sets NB and QB true and uses a fixed outcome,
 * while LB takes NB from its flag and picks the outcome from the totals.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class WBF
    {
        /// <summary>
        /// Not cached, so every read of TB runs AJC.XIC.AB or AJC.XIC.BB again.
        /// </summary>
        private readonly Func<int[]> deltasProvider;

        private WBF(QID first, QID second, BGD match, Func<int[]> deltas)
        {
            this.deltasProvider = deltas;
            this.OB = new WBF.SBF(match);
            this.PB = new WBF.TBF(first, second, match);
            TOB settings = MD.DB<TOB>();
            this.UB = settings.BB;
            this.VB = settings.CB();
        }

        public static WBF KB(QID first, QID second, BGD match, XDF texts)
        {
            WBF result = new WBF(first, second, match, new Func<int[]>(AJC.XIC.AB));
            result.NB = true;
            result.QB = true;
            result.SB = texts.CB.IB;
            result.RB = CreateStatistics(GetDefaultOutcome, match);
            return result;
        }

        public static WBF LB(QID first, QID second, BGD match, bool flag, XDF texts)
        {
            WBF result;
            result = new WBF(first, second, match, new Func<int[]>(AJC.XIC.BB));
            // Captured once, so a tie counts as not leading. With totals 3 and 3, the outcome is
            // ZP.CB.
            bool firstLeads = match.FB.DB > match.GB.DB;
            result.NB = flag;
            result.SB = texts.DB.IB;
            Func<CN> outcome = new Func<CN>(delegate
            {
                if (!firstLeads)
                {
                    return LQ.KQ.AQ.ZP.CB;
                }
                return LQ.KQ.AQ.ZP.AB;
            });
            result.RB = CreateStatistics(outcome, match);
            return result;
        }

        private static WBF.UBF CreateStatistics(Func<CN> outcome, BGD match)
        {
            BGD.AGD stats = match.JB;
            // The arguments are ordered so that CB becomes [IB, LB, GB, HB, KB, JB]: the
            // constructor places its value1 to value6 in order, and here those values are IB, LB,
            // GB, HB, KB and JB.
            return new WBF.UBF(outcome, stats.IB, stats.HB, stats.LB, stats.KB, stats.GB, stats.JB);
        }

        public bool NB { get; private set; }

        public WBF.SBF OB { get; private set; }

        public WBF.TBF PB { get; private set; }

        public bool QB { get; private set; }

        public WBF.UBF RB { get; private set; }

        public string SB { get; private set; }

        public int[] TB
        {
            get
            {
                return this.deltasProvider.Invoke();
            }
        }

        public bool UB { get; private set; }

        public int VB { get; private set; }

        private static CN GetDefaultOutcome()
        {
            return LQ.KQ.AQ.ZP.DB;
        }

        public sealed class SBF
        {
            public OH[] EB { get; private set; }

            public string[] FB { get; private set; }

            public OH[] GB { get; private set; }

            public string[] HB { get; private set; }

            public SBF(BGD match)
            {
                // EB and GB always have 5 slots, while FB and HB only hold the count played
                // rounds.
                this.EB = new OH[5];
                this.GB = new OH[5];
                int count = UJ.CB(match.IB, 5);
                int limit = UJ.CB(match.HB, 5);
                this.FB = new string[count];
                this.HB = new string[count];
                OH winning = ZQD.GB;
                OH other = ZQD.FB;
                // The three loops fill EB and GB in bands: played rounds [0, count) get result
                // icons, [count, limit) get ZQD.FB, and [limit, 5) get ZQD.EB.
                for (int round = 0; round < count; round++)
                {
                    // A round missing from a side's CB array scores 0.
                    int firstScore = match.FB.CB.Length > round ? match.FB.CB[round] : 0;
                    int secondScore = match.GB.CB.Length > round ? match.GB.CB[round] : 0;
                    // Only a strict lead earns the winning icon, so a 2–2 round gives both sides
                    // the other icon.
                    this.EB[round] = firstScore > secondScore ? winning : other;
                    this.GB[round] = secondScore > firstScore ? winning : other;
                    this.FB[round] = firstScore.ToString();
                    this.HB[round] = secondScore.ToString();
                }
                for (int round = count; round < limit; round++)
                {
                    this.EB[round] = ZQD.FB;
                    this.GB[round] = ZQD.FB;
                }
                for (int round = limit; round < 5; round++)
                {
                    this.EB[round] = ZQD.EB;
                    this.GB[round] = ZQD.EB;
                }
            }
        }

        public sealed class TBF
        {
            public int IB { get; private set; }

            public OH JB { get; private set; }

            public string KB { get; private set; }

            public string LB { get; private set; }

            public int MB { get; private set; }

            public OH NB { get; private set; }

            public string OB { get; private set; }

            public string PB { get; private set; }

            public TBF(QID first, QID second, BGD match)
            {
                this.IB = first.MB;
                this.MB = second.MB;
                this.LB = first.PB;
                this.PB = second.NB;
                int firstTotal = match.FB.DB;
                int secondTotal = match.GB.DB;
                this.KB = firstTotal.ToString();
                this.OB = secondTotal.ToString();
                // Totals follow the same rule: a side gets ZQD.CB only for a strict lead, and a
                // tie gives both ZQD.BB.
                this.JB = firstTotal > secondTotal ? ZQD.CB : ZQD.BB;
                this.NB = secondTotal > firstTotal ? ZQD.CB : ZQD.BB;
            }
        }

        public sealed class UBF
        {
            public string[] CB { get; private set; }

            public Func<CN> DB { get; private set; }

            public UBF(Func<CN> outcome, int value1, int value4, int value2, int value5, int value3, int value6)
            {
                this.DB = outcome;
                this.CB = new string[]
                            {
                                value1.ToString(),
                                value2.ToString(),
                                value3.ToString(),
                                value4.ToString(),
                                value5.ToString(),
                                value6.ToString()
                            };
            }
        }
    }
}
