/*
 * Holds eight fixed values, each built by OH.EB on every read, plus a lookup that returns one of
 * three of them for an ODD member.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class EVE
    {
        /// <summary>
        /// Any ODD value other than X, O or T gets the zero fallback instead of one of the
        /// properties.
        /// </summary>
        public static OH AB(ODD i)
        {
            switch (i)
            {
                    
                case ODD.X:
                    return CB;
                case ODD.O:
                    return IB;
                case ODD.T:
                    return FB;
                default:
                    // The fallback calls the OH constructor directly with zeros, so unlike every
                    // property here it skips NG.BB and OG.BB.
                    return new OH(0f, 0f, 0f, 0f, false);
            }
        }

        /// <summary>
        /// BB, EB and HB share first 459, third 48 and fourth 42, and differ only in the second
        /// argument (312, 224, 268).
        /// </summary>
        public static OH BB
        {
            get { return OH.EB(NG.BB(459f), OG.BB(312f), NG.BB(48f), OG.BB(42f), false); }
        }
        
        public static OH CB
        {
            get { return OH.EB(NG.BB(347f), OG.BB(224f), NG.BB(109f), OG.BB(108f), false); }
        }
        
        public static OH DB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(234f), OG.BB(331f), false); }
        }
        
        public static OH EB
        {
            get { return OH.EB(NG.BB(459f), OG.BB(224f), NG.BB(48f), OG.BB(42f), false); }
        }
        
        public static OH FB
        {
            get { return OH.EB(NG.BB(236f), OG.BB(224f), NG.BB(109f), OG.BB(109f), false); }
        }
        
        public static OH GB
        {
            get { return OH.EB(NG.BB(236f), OG.BB(0f), NG.BB(271f), OG.BB(222f), false); }
        }

        public static OH HB
        {
            get { return OH.EB(NG.BB(459f), OG.BB(268f), NG.BB(48f), OG.BB(42f), false); }
        }
        
        public static OH IB
        {
            get { return OH.EB(NG.BB(334f), OG.BB(335f), NG.BB(122f), OG.BB(105f), false); }
        }
    }
}
