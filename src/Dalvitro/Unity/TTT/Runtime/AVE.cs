/*
 * Exposes two read-only values, each rebuilt on every read by calling OH.EB with constants passed
 * through NG.BB and OG.BB.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class AVE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(184f), OG.BB(0f), NG.BB(72f), OG.BB(74f), false); }
        }

        public static OH BB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(182f), OG.BB(117f), false); }
        }
    }
}
