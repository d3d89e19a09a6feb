/*
 * Creates this HQC subclass only through WB, which forwards its three arguments to the base
 * constructor and sets PB from a.VL.
 */
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Module;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JQC : HQC
    {
        private JQC(QD a, SM b, SM d) : base(a, b, d)
        {
        }

        public static JQC WB(QD a, SM b, SM d)
        {
            var jqc = new JQC(a, b, d);
            // The offsets here are -77 for HB, +385 for IB and -75 for JB.
            jqc.PB = a.VL
                .HB(value => value - 77f)
                .IB(value => value + 385f)
                .JB(value => value - 75f);

            return jqc;
        }
    }
}
