/*
 * Formats low and high with N0 grouping into IB, and shrinks HB as the text gets longer.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class OXE : KXE
    {
        public OXE(int low, int high)
        {
            base.IB = LJF.CB("{0} - {1}", new object[] { low.ToString("N0"), high.ToString("N0") });
            base.HB = 100;
            if (base.IB.Length > 5)
            {
                // For example, "1,000 - 2,000" has 13 characters, so HB = 100 - (12 - 5) * 10 =
                // 30.
                base.HB -= ((base.IB.Length - 1) - 5) * 10;
            }
            if (base.HB < 0)
            {
                base.HB = 0;
            }
        }
    }
}
