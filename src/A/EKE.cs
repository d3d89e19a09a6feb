/*
 * EKE derives from ICE and implements OIE without fields of its own; it only sets QD to 13 and FE
 * to 3000.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace A {
    public sealed class EKE : ICE, OIE
    {
        public override byte QD
        {
            get
            {
                return 13;
            }
        }
        protected override Int32? FE
        {
            get
            {
                return 3000;
            }
        }
    }
}
