/*
 * Exposes three values from OH.EB sharing first 0, third 48 and fourth 42; the second argument is
 * 0, 44 and 88 for BB, CB and AB, each step being 42 plus 2.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class RUE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(88f), NG.BB(48f), OG.BB(42f), false); }
        }

        public static OH BB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(48f), OG.BB(42f), false); }
        }

        public static OH CB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(44f), NG.BB(48f), OG.BB(42f), false); }
        }
    }
}
