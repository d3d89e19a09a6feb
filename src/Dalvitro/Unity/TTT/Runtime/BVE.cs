/*
 * Exposes six read-only values, each built on every read by OH.EB, with the first and third
 * constants passed through NG.BB, the second and fourth through OG.BB, and a false flag.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class BVE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(133F), OG.BB(70), NG.BB(66), OG.BB(64), false); }
        }

        public static OH BB
        {
            get { return OH.EB(NG.BB(133F), OG.BB(0), NG.BB(64), OG.BB(68), false); }
        }

        public static OH CB
        {
            get { return OH.EB(NG.BB(0F), OG.BB(0), NG.BB(131), OG.BB(85), false); }
        }

        /// <summary>
        /// DB, EB and FB share second 87 and fourth 28, and each first argument is the previous
        /// first plus its third (97+14=111, 111+6=117).
        /// </summary>
        public static OH DB
        {
            get { return OH.EB(NG.BB(97), OG.BB(87), NG.BB(14), OG.BB(28), false); }
        }

        public static OH EB
        {
            get { return OH.EB(NG.BB(111), OG.BB(87), NG.BB(6), OG.BB(28), false); }
        }

        public static OH FB
        {
            get { return OH.EB(NG.BB(117), OG.BB(87), NG.BB(14), OG.BB(28), false); }
        }
    }
}
