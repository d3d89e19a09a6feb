/*
 * Fills the four rows of a result panel from this game's score a, previous best b, back-to-back
 * count d and fault count e. It switches the headings and the offset UB when a beats the best.
 */
using VectorUI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OFC : MEC
    {
        public OFC(int a, int? b, int d, int e, int[] f, BAD g, bool h)
            : base(f, g, h)
        {
            UB = 20f;
            // A null best counts as 0, so any positive score beats it, but a score of 0 never
            // does.
            PB = a > (b ?? 0);
            VB = MHC.DB(4);
            if(PB)
            {
                VB[0].FB = "New Personal Best:";
                VB[1].FB = "Previous Record:";
            }
            else
            {
                VB[0].FB = "This Game:";
                VB[1].FB = "Personal Best:";
                UB = -26f;
            }

            VB[0].GB = JK.BB("{0:N0} {1}", a, JK.IB("point", a));
            VB[1].GB = b != null ? JK.BB("{0:N0} {1}", b, JK.IB("point", b.Value)) : "-";
            VB[2].FB = "Back-to-back:";
            VB[2].GB = JK.BB("{0:N0} {1}", d, JK.IB("hit", d));
            VB[3].FB = "Faults:";
            // A fault count of 0 shows "Clean Sheet!" instead of a count.
            VB[3].GB = e != 0 ? JK.BB("{0:N0} {1}", e, JK.IB("fault", e)) : "Clean Sheet!";
        }
    }
}
