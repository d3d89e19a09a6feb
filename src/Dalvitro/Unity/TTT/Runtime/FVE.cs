/*
 * Holds eight values, each built on every read by OH.EB; six of them form a three-by-two pattern
 * in which the first argument steps by the shared third (0, 40, 80) and the second by the shared
 * fourth (0, 56).
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class FVE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(0F), OG.BB(56), NG.BB(40), OG.BB(56), false); }
        }
        
        public static OH BB
        {
            get { return OH.EB(NG.BB(0F), OG.BB(0), NG.BB(40), OG.BB(56), false); }
        }
        
        public static OH CB
        {
            get { return OH.EB(NG.BB(80F), OG.BB(56), NG.BB(40), OG.BB(56), false); }
        }
        
        public static OH DB
        {
            get { return OH.EB(NG.BB(80F), OG.BB(0), NG.BB(40), OG.BB(56), false); }
        }
        
        /// <summary>
        /// EB puts its second argument at 112, two steps of 56, and has a smaller fourth of 14.
        /// </summary>
        public static OH EB
        {
            get { return OH.EB(NG.BB(0F), OG.BB(112), NG.BB(40), OG.BB(14), false); }
        }
        
        public static OH FB
        {
            get { return OH.EB(NG.BB(40F), OG.BB(56), NG.BB(40), OG.BB(56), false); }
        }
        
        public static OH GB
        {
            get { return OH.EB(NG.BB(40F), OG.BB(0), NG.BB(40), OG.BB(56), false); }
        }
        
        /// <summary>
        /// HB breaks the pattern, with second 50 and fourth 1.
        /// </summary>
        public static OH HB
        {
            get { return OH.EB(NG.BB(0F), OG.BB(50), NG.BB(40), OG.BB(1), false); }
        }
    }
}
