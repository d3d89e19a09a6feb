/*
 * Creates this HQC subclass through two factories that forward their arguments to the base
 * constructor and set PB from a.VL using only IB and JB.
 */
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Module;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LQC : HQC
    {
        private LQC(QD a, SM b, SM d) : base(a, b, d)
        {
        }

        public static LQC WB(QD a, SM b, SM d)
        {
            var lqc = new LQC(a, b, d);
            // WB and XB both give IB the +407 lambda and differ only in JB's offset, -70 here and
            // -167 in XB.
            lqc.PB = a.VL.IB(value => value + 407f).JB(value => value - 70f);
            return lqc;
        }

        public static LQC XB(QD a, SM b, SM d)
        {
            var lqc = new LQC(a, b, d);
            lqc.PB = a.VL.IB(value => value + 407f).JB(value => value - 167f);
            return lqc;
        }
    }
}
