/*
 * Formats low and high without N0 grouping, and HB is always 100.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class PXE : KXE
    {
        public PXE(int low, int high)
        {
            base.IB = LJF.CB("{0} - {1}", new object[] { low, high });
            base.HB = 100;
        }
    }
}
