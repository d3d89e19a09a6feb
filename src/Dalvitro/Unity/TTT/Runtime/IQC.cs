/*
 * Creates instances of this HQC subclass only through static factories, which forward all three
 * arguments to the base constructor and then set PB from a.VL.
 */
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Module;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class IQC : HQC
    {
        private IQC(QD a, SM b, SM d) : base(a, b, d)
        {
        }

        public static IQC WB(QD a, SM b, SM d)
        {
            var iqc = new IQC(a, b, d);
            // WB passes HB a lambda subtracting 112, IB one adding 413 and JB one subtracting 167,
            // while XB below calls only IB and JB.
            iqc.PB = a.VL
                .HB(value => value - 112f)
                .IB(value => value + 413f)
                .JB(value => value - 167f);

            return iqc;
        }

        public static IQC XB(QD a, SM b, SM d)
        {
            var iqc = new IQC(a, b, d);
            iqc.PB = a.VL
                .IB(value => value + 365f)
                .JB(value => value + 69f);

            return iqc;
        }
    }
}
