/*
 * Turns an LUC batting-stats record into display values: two strings copied as they are, three
 * four-slot star arrays, and two numbers chosen by the record's MB flag.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class VVE
    {
        public VVE(LUC battingStats)
        {
            this.KB = battingStats.LB;
            this.OB = battingStats.NB;
            this.IB = ToStars(battingStats.KB);
            this.MB = ToStars(battingStats.PB);
            this.NB = ToStars(battingStats.QB);
            // When MB is set, LB is 0 and JB is 0.7; otherwise both are 1.
            this.LB = battingStats.MB ? 0 : 1;
            this.JB = battingStats.MB ? 0.7f : 1f;
        }

        /// <summary>
        /// Slot n (1 to 4) gets MQ.CB when n ≤ rating, MQ.DB when n exceeds rating by less than
        /// one, else MQ.AB. For 2.5 that gives CB, CB, DB, AB, and a rating of 4 or more fills all
        /// four slots with CB.
        /// </summary>
        private static OH[] ToStars(float rating)
        {
            OH[] stars =
                new OH[4];
            for (int index = 0; index < 4; index++)
            {
                int position = index + 1;
                if (position <= rating)
                    stars[index] = MQ.CB;
                else if (position < rating + 1f)
                    stars[index] = MQ.DB;
                else
                    stars[index] = MQ.AB;
            }

            return stars;
        }

        public OH[] IB { get; private set; }

        public float? JB { get; private set; }

        public string KB { get; private set; }

        public float LB { get; private set; }

        public OH[] MB { get; private set; }

        public OH[] NB { get; private set; }

        public string OB { get; private set; }
    }
}
