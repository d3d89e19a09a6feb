/*
 * Maps a prestige value to its lucky-dip range. Eight bucket sizes repeat in cycles of 3350
 * points, and each bucket is an inclusive range that starts one above the end of the previous
 * bucket.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class LuckyDipRepo : ILuckyDipRepo
    {
        readonly ushort[] periods = new ushort[] { 150, 200, 400, 300, 600, 750, 500, 450 };
        readonly uint total;

        public LuckyDipRepo()
        {
            foreach (var n in periods)
            {
                total += n;
            }
        }

        public LuckyDipRange GetRangeFor(uint prestige)
        {
            // Zero falls outside the scan, so it is given the range 0 to 150.
            if (prestige == 0)
            {
                return new LuckyDipRange(0, periods[0]);
            }
            var n = prestige / total;
            var multiples = n * total;
            var remainder = prestige % total;
            if (remainder == 0)
            {
                // An exact multiple gives the cycle's last bucket, counted back from prestige:
                // 3350 gives 2900 to 3350.
                return new LuckyDipRange(prestige - periods[periods.Length - 1], prestige);
            }

            var remain = multiples;

            // Example: 500 scans 1–150 and 151–350, then returns 351–750. For 3400 the scan starts
            // from 3350 and returns 3351–3500.
            foreach (var bucketSize in periods)
            {
                var start = remain + 1;
                remain += bucketSize;

                if (remain >= prestige) 
                {
                    return new LuckyDipRange(start, remain);
                }
            }

            return new LuckyDipRange(prestige - 1, prestige + 100);
        }
    }
}
