/*
 * Exposes six values from OH.EB, all with third and fourth 60, laid out three by two: first 0, 62
 * or 124 and second 0 or 62, each step being 60 plus 2.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class SUE
    {
        public static OH AB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(60f), OG.BB(60f), false); }
        }

        public static OH BB
        {
            get { return OH.EB(NG.BB(62f), OG.BB(0f), NG.BB(60f), OG.BB(60f), false); }
        }

        public static OH CB
        {
            get { return OH.EB(NG.BB(124f), OG.BB(0f), NG.BB(60f), OG.BB(60f), false); }
        }

        /// <summary>
        /// Declaration order does not follow the layout: DB takes first 124 in the second row,
        /// ahead of EB and FB at 0 and 62.
        /// </summary>
        public static OH DB
        {
            get { return OH.EB(NG.BB(124f), OG.BB(62f), NG.BB(60f), OG.BB(60f), false); }
        }

        public static OH EB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(62f), NG.BB(60f), OG.BB(60f), false); }
        }

        public static OH FB
        {
            get { return OH.EB(NG.BB(62f), OG.BB(62f), NG.BB(60f), OG.BB(60f), false); }
        }
    }
}
