/*
 * Holds eight values, each built on every read by OH.EB, plus a lookup that returns one of three
 * of them by ODD member. AB, FB and DB share first 256 and stack with second 0, 56 and 112, one
 * fourth apart; BB, GB and EB do the same at first 318 with second 0, 42 and 84.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class XUE
    {
        /// <summary>
        /// Only X, O and T map to properties; any other ODD value gets the zero fallback.
        /// </summary>
        public static OH IB(ODD i)
        {
            switch (i)
            {
                case ODD.X:
                    return AB;
                case ODD.O:
                    return FB;
                case ODD.T:
                    return DB;
                default:
                    // The fallback uses the OH constructor directly, so its zeros bypass NG.BB and
                    // OG.BB.
                    return new OH(0f, 0f, 0f, 0f, false);
            }
        }
        
        public static OH AB
        {
            get { return OH.EB(NG.BB(256f), OG.BB(0f), NG.BB(62f), OG.BB(56f), false); }
        }
        
        public static OH BB
        {
            get { return OH.EB(NG.BB(318f), OG.BB(0f), NG.BB(48f), OG.BB(42f), false); }
        }
        
        public static OH CB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(16f), NG.BB(166f), OG.BB(236f), false); }
        }
        
        public static OH DB
        {
            get { return OH.EB(NG.BB(256f), OG.BB(112f), NG.BB(62f), OG.BB(56f), false); }
        }
        
        public static OH EB
        {
            get { return OH.EB(NG.BB(318f), OG.BB(84f), NG.BB(48f), OG.BB(42f), false); }
        }
        
        public static OH FB
        {
            get { return OH.EB(NG.BB(256f), OG.BB(56f), NG.BB(62f), OG.BB(56f), false); }
        }
        
        public static OH GB
        {
            get { return OH.EB(NG.BB(318f), OG.BB(42f), NG.BB(48f), OG.BB(42f), false); }
        }
        
        /// <summary>
        /// HB is the only entry here passing true as the last argument; its first 166 is CB's
        /// third, and 166+90 gives 256, AB's first.
        /// </summary>
        public static OH HB
        {
            get { return OH.EB(NG.BB(166f), OG.BB(0f), NG.BB(90f), OG.BB(256f), true); }
        }
    }
}
