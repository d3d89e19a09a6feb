/*
 * Exposes two values from OH.EB; AB's first 307 is BB's third 305 plus 2, and AB's third and
 * fourth are both 119.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class OUE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(307f), OG.BB(0f), NG.BB(119f), OG.BB(119f), false); }
        }
        public static OH BB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(305f), OG.BB(457f), false); }
        }
    }
}
