/*
 * XIE derives from ICE and implements OIE without fields of its own; it only sets QD to 24 and FE
 * to 1500.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace A {
    public sealed class XIE : ICE, OIE
    {
        public override byte QD
        {
            get
            {
                return 24;
            }
        }
        protected override Int32? FE
        {
            get
            {
                return 1500;
            }
        }
    }
}
