/*
 * Exposes two values from OH.EB sharing second 0 and fourth 353; AB's first 354 is BB's third 352
 * plus 2.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class VUE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(354f), OG.BB(0f), NG.BB(359f), OG.BB(353f), false); }
        }
        
        public static OH BB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(352f), OG.BB(353f), false); }
        }
    }
}
