/*
 * Exposes two values from OH.EB; BB's first argument 162 equals AB's third, and the two differ in
 * third and fourth.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class LUE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(162f), OG.BB(164f), false); }
        }
        
        public static OH BB
        {
            get { return OH.EB(NG.BB(162f), OG.BB(0f), NG.BB(170f), OG.BB(170f), false); }
        }
    }
}
