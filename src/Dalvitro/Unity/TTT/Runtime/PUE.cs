/*
 * Exposes three values from OH.EB; BB and CB share second 79, one past AB's fourth 78, and BB's
 * first 41 is CB's third 40 plus 1.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class PUE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(127f), OG.BB(78f), false); }
        }

        public static OH BB
        {
            get { return OH.EB(NG.BB(41f), OG.BB(79f), NG.BB(38f), OG.BB(39f), false); }
        }

        public static OH CB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(79f), NG.BB(40f), OG.BB(40f), false); }
        }
    }
}
