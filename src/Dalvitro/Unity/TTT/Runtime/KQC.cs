/*
 * Creates this HQC subclass only through WB, which passes its three arguments to the base
 * constructor before setting PB from a.VL.
 */
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Module;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KQC : HQC
    {
        private KQC(QD a, SM b, SM d) : base(a, b, d)
        {
        }

        public static KQC WB(QD a, SM b, SM d)
        {
            var kqc = new KQC(a, b, d);
            // HB gets a lambda subtracting 230, so 300 maps to 70; IB's lambda adds 360 and JB's
            // subtracts 76.
            kqc.PB = a.VL
                .HB(value => value - 230f)
                .IB(value => value + 360f)
                .JB(value => value - 76f);

            return kqc;
        }
    }
}
