/*
 * Exposes three values from OH.EB; BB and CB share first 162, which is AB's fourth, and CB's
 * second 138 is BB's fourth 136 plus 2.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class WUE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(160f), OG.BB(162f), false); }
        }

        public static OH BB
        {
            get { return OH.EB(NG.BB(162f), OG.BB(0f), NG.BB(136f), OG.BB(136f), false); }
        }
        
        public static OH CB
        {
            get { return OH.EB(NG.BB(162f), OG.BB(138f), NG.BB(50f), OG.BB(59f), false); }
        }
    }
}
