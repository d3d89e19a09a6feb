/*
 * Exposes three values from OH.EB; CB starts its first argument at BB's third 355 with the same
 * third and fourth, and AB starts its second argument at their shared fourth 353.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class TUE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(353f), NG.BB(128f), OG.BB(80f), false); }
        }

        public static OH BB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(355f), OG.BB(353f), false); }
        }
        
        public static OH CB
        {
            get { return OH.EB(NG.BB(355f), OG.BB(0f), NG.BB(355f), OG.BB(353f), false); }
        }
    }
}
