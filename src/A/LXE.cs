/*
 * Text comes from stats.MB.LB, and HB is fixed at 40.
 */
namespace A
{
    public sealed class LXE : KXE
    {
        public LXE(EZE stats)
        {
            base.IB = stats.MB.LB;
            base.HB = 40;
        }
    }
}
