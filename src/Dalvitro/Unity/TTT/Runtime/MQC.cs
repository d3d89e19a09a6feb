/*
 * Creates this HQC subclass through two factories that forward their arguments to the base
 * constructor and set PB from a.VL through IB and JB.
 */
using CatlikeCoding.TextBox;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Module;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MQC : HQC
    {
        private MQC(QD a, SM b, SM d) : base(a, b, d)
        {
        }

        public static MQC WB(QD a, SM b, SM d)
        {
            var mqc = new MQC(a, b, d);
            // IB gets a lambda adding 365 and JB one adding 69, so an input of 10 gives 375 and 79
            // respectively.
            mqc.PB = a.VL.IB(value => value + 365f).JB(value => value + 69f);


            return mqc;
        }

        public static MQC XB(QD a, SM b, SM d)
        {
            var mqc = new MQC(a, b, d);
            mqc.PB = a.VL.IB(value => value + 365f).JB(value => value + 69f);


            return mqc;
        }
    }
}
