/*
 * Fills three SGC rows that compare score a with an optional earlier best b and show count d. PB
 * is set when a beats b, and UB is 20 when it does and -26 when it does not.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TGC :
        SDC
    {
        public TGC(int a, int? b, int d, int[] e, HZC f, bool g)
            : base(e, f, g)
        {
            UB = 20;
            // A null b counts as 0, so any positive a beats it; an a equal to b does not.
            PB = a > (b ?? 0);
            VB = SGC.DB(3);

            if (PB)
            {
                VB[0].FB = "New Personal Best:";
                VB[1].FB = "Previous Record:";
            }
            else
            {
                VB[0].FB = "This Game:";
                VB[1].FB = "Personal Best:";

                UB = -26;
            }

            VB[0].GB = JK.BB("{0} {1}", a, JK.IB("skittle", a));
            VB[1].GB = b == null ? "-" : JK.BB("{0} {1}", b, JK.IB("skittle", b.Value));
            VB[2].FB = "Balls Hit:";
            VB[2].GB = JK.BB("{0} {1}", d, JK.IB("ball", d));
        }
    }
}
