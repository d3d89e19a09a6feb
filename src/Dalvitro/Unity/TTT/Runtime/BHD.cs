/*
 * Exposes one shared float range, AB, whose EB holds the lower bound 5 and DB holds the upper
 * bound 8.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BHD : AHD
    {
        public static readonly AHD AB = new BHD(5, 8);

        private BHD(float lower, float upper)
        {
            DB = upper;
            EB = lower;
        }

        public float DB { get; private set; }

        public float EB { get; private set; }
    }
}
