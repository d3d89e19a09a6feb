/*
 * Holds four values built on each read by OH.EB; the three with first 0 chain by second argument,
 * each equal to the previous second plus fourth (0+64=64, 64+106=170).
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class GVE
    {
        
        public static OH AB
        {
            get { return OH.EB(NG.BB(102f), OG.BB(0f), NG.BB(82f), OG.BB(110f), false); }
        }
        
        public static OH BB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(64f), NG.BB(97f), OG.BB(106f), false); }
        }
        
        public static OH CB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(170f), NG.BB(102f), OG.BB(68f), false); }
        }
        
        public static OH DB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(102f), OG.BB(64f), false); }
        }
    }
}
