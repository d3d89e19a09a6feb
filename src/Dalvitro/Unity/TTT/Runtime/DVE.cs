/*
 * Exposes one value, rebuilt through OH.EB from fixed constants on every read.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class DVE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(176f), OG.BB(173f), false); }
        }
    }
}
