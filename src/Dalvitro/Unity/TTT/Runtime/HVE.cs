/*
 * Holds five values from OH.EB; four share third 40 and fourth 41 and form a two-by-two set, with
 * first 0 or 74 and second 10 or 51, where 51 is 10 plus the fourth 41.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class HVE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(40F), OG.BB(0), NG.BB(34), OG.BB(52), false); }
        }
        
        public static OH BB
        {
            get { return OH.EB(NG.BB(0F), OG.BB(10), NG.BB(40), OG.BB(41), false); }
        }
        
        public static OH CB
        {
            get { return OH.EB(NG.BB(0F), OG.BB(51), NG.BB(40), OG.BB(41), false); }
        }
        
        public static OH DB
        {
            get { return OH.EB(NG.BB(74F), OG.BB(10), NG.BB(40), OG.BB(41), false); }
        }
        
        public static OH EB
        {
            get { return OH.EB(NG.BB(74F), OG.BB(51), NG.BB(40), OG.BB(41), false); }
        }
    }
}
