/*
 * Exposes four values from OH.EB sharing first 22 and third 860; the second arguments chain by the
 * previous fourth: 28+129=157, 157+129=286, and 286+129=415 for AB.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class ZUE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(22f), OG.BB(415.0f), NG.BB(860f), OG.BB(97f), false); }
        }
        
        public static OH BB
        {
            get { return OH.EB(NG.BB(22f), OG.BB(28.0f), NG.BB(860f), OG.BB(129f), false); }
        }
        
        public static OH CB
        {
            get { return OH.EB(NG.BB(22f), OG.BB(157f), NG.BB(860f), OG.BB(129f), false); }
        }
                
        public static OH DB
        {
            get { return OH.EB(NG.BB(22f), OG.BB(286.0f), NG.BB(860f), OG.BB(129f), false); }
        }
    }
}
