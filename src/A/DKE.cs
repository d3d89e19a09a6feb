/*
 * DKE derives from HCE, overriding SD to return an empty byte array and QD to return zero.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace A {
    public sealed class DKE : HCE
    {
        protected override Byte[] SD()
        {
            return new Byte[0];
        }
        public override byte QD
        {
            get
            {
                return 0;
            }
        }
    }
}
