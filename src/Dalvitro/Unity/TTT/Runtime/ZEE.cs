/*
 * Abstract base, extended by AFE, for objects that report a one-byte RD value and supply a byte
 * array through GXF. GXF.OE forwards to the protected virtual TD, which subclasses can override to
 * supply their own bytes.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class ZEE : GXF
    {
        public abstract byte RD { get; }
        
        /// <summary>
        /// Holds fifty-six public static byte fields with no initializers and neither const nor
        /// readonly, so each starts at zero and can be reassigned at runtime.
        /// </summary>
        public static class YEE
        {
            public static byte AB;
            public static byte BB;
            public static byte CB;
            public static byte DB;
            public static byte EB;
            public static byte FB;
            public static byte GB;
            public static byte HB;
            public static byte IB;
            public static byte JB;
            public static byte KB;
            public static byte LB;
            public static byte MB;
            public static byte NB;
            public static byte OB;
            public static byte PB;
            public static byte QB;
            public static byte RB;
            public static byte SB;
            public static byte TB;
            public static byte UB;
            public static byte VB;
            public static byte WB;
            public static byte XB;
            public static byte YB;
            public static byte ZB;
            public static byte AC;
            public static byte BC;
            public static byte CC;
            public static byte DC;
            public static byte EC;
            public static byte FC;
            public static byte GC;
            public static byte HC;
            public static byte IC;
            public static byte JC;
            public static byte KC;
            public static byte LC;
            public static byte MC;
            public static byte NC;
            public static byte OC;
            public static byte PC;
            public static byte QC;
            public static byte RC;
            public static byte SC;
            public static byte TC;
            public static byte UC;
            public static byte VC;
            public static byte WC;
            public static byte XC;
            public static byte YC;
            public static byte ZC;
            public static byte AD;
            public static byte BD;
            public static byte CD;
            public static byte DD;
        }
        
        protected ZEE() {}
        
        byte[] GXF.OE() => TD();

        /// <summary>
        /// Returns a new zero-length array on each call rather than null, so OE callers can read
        /// Length without a null check.
        /// </summary>
        protected virtual byte[] TD() => new byte[0];
    }
}
