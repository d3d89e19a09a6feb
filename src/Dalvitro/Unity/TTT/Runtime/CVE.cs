/*
 * Exposes two values from OH.EB that differ only in the first argument, 0 versus 64, and 64 equals
 * their shared third.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class CVE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(0F), OG.BB(0), NG.BB(64F), OG.BB(56), false); }
        }
        
        public static OH BB
        {
            get { return OH.EB(NG.BB(64F), OG.BB(0), NG.BB(64F), OG.BB(56), false); }
        }
    }
}
