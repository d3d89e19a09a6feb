/*
 * Text comes from stats.CB.LB, and HB is fixed at 80.
 */
namespace A
{
    public sealed class NXE : KXE
    {
        public NXE(EZE stats)
        {
            base.IB = stats.CB.LB;
            base.HB = 80;
        }
    }
}
