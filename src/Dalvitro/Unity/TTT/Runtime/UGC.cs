/*
 * Maps a count a to one of five VGC values by fixed thresholds and records in highest the largest
 * value returned so far.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UGC
    {
        private VGC highest;

        public UGC()
        { }

        private VGC Highest
        {
            set
            {
                // A lower value is ignored, so highest can only stay the same or rise.
                if (value < highest)
                {
                    return;
                }

                highest = value;
            }
        }

        public VGC CB(int a)
        {
            // Example: 10 gives JB, 12 gives KB, 15 gives LB, 18 gives MB, and 19 or more gives
            // NB. Negative counts also fall into JB.
            if (a < 11)
            {
                Highest = VGC.JB;
                return VGC.JB;
            }

            if (a < 13)
            {
                Highest = VGC.KB;
                return VGC.KB;
            }

            if (a < 16)
            {
                Highest = VGC.LB;
                return VGC.LB;
            }

            if (a < 19)
            {
                Highest = VGC.MB;
                return VGC.MB;
            }

            Highest = VGC.NB;
            return VGC.NB;
        }
    }
}
