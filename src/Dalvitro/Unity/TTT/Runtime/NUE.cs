/*
 * Holds seven values, each built on every read by OH.EB from constants whose positions offset one
 * another.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class NUE
    {
        
        public static OH AB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(80f), OG.BB(138f), false); }
        }
        
        public static OH BB
        {
            get { return OH.EB(NG.BB(81f), OG.BB(0f), NG.BB(88f), OG.BB(140f), false); }
        }
        
        public static OH CB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(140f), NG.BB(45f), OG.BB(39f), false); }
        }
        
        /// <summary>
        /// DB's first 170 is BB's first plus its third plus 1 (81+88+1), just as BB's 81 is AB's 0
        /// plus 80 plus 1.
        /// </summary>
        public static OH DB
        {
            get { return OH.EB(NG.BB(170f), OG.BB(0f), NG.BB(86f), OG.BB(146f), false); }
        }
        
        public static OH EB
        {
            get { return OH.EB(NG.BB(194f), OG.BB(148f), NG.BB(62f), OG.BB(95f), false); }
        }
        
        /// <summary>
        /// FB's first 153 plus its third 39 plus 2 gives 194, EB's first; GB's second 178 is FB's
        /// second 148 plus its fourth 28 plus 2.
        /// </summary>
        public static OH FB
        {
            get { return OH.EB(NG.BB(153f), OG.BB(148f), NG.BB(39f), OG.BB(28f), false); }
        }
        
        public static OH GB
        {
            get { return OH.EB(NG.BB(161f), OG.BB(178f), NG.BB(31f), OG.BB(30f), false); }
        }   
    }
}
