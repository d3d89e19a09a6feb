/*
 * Text comes from stats.BB.LB, and HB is fixed at 90.
 */
namespace A
{
    public sealed class MXE : KXE
    {
        public MXE(EZE stats)
        {
            base.IB = stats.BB.LB;
            base.HB = 90;
        }
    }
}
