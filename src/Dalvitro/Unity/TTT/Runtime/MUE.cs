/*
 * Holds fixed values built by OH.EB and maps an integer index to one of them. BB through JB are
 * standalone entries with scattered arguments. KB through VC are 38 entries sharing third and
 * fourth 71, laid out in rows of seven so that AB(int) can pick them by index. Nothing is cached:
 * every property read and every AB call runs OH.EB again, through NG.BB and OG.BB.
 */
using System;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class MUE
    {
        
        
        /// <summary>
        /// BB and CB share second 433, third 80 and fourth 79, and their first arguments differ by
        /// 82 (432-350).
        /// </summary>
        public static OH BB
        {
            get { return OH.EB(NG.BB(350f), OG.BB(433.0f), NG.BB(80f), OG.BB(79f), false); }
        }
        
        public static OH CB
        {
            get { return OH.EB(NG.BB(432f), OG.BB(433.0f), NG.BB(80f), OG.BB(79f), false); }
        }
                
        /// <summary>
        /// DB and JB have nearly the same second argument (368 and 369) and the same third 73; JB's
        /// first 364 plus 73 is 437, two short of DB's 439.
        /// </summary>
        public static OH DB
        {
            get { return OH.EB(NG.BB(439f), OG.BB(368.0f), NG.BB(73f), OG.BB(63f), false); }
        }
        
        /// <summary>
        /// EB and HB share second 511, and HB's first 126 is EB's first 0 plus its third 124 plus
        /// 2.
        /// </summary>
        public static OH EB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(511f), NG.BB(124f), OG.BB(125f), false); }
        }
        
        
        /// <summary>
        /// FB and IB share second 514, third 109 and fourth 110; IB's first 292 plus 109 is 401,
        /// two below FB's 403.
        /// </summary>
        public static OH FB
        {
            get { return OH.EB(NG.BB(403f), OG.BB(514f), NG.BB(109f), OG.BB(110f), false); }
        }
        
        public static OH GB
        {
            get { return OH.EB(NG.BB(236f), OG.BB(442f), NG.BB(112f), OG.BB(70f), false); }
        }
             
        public static OH HB
        {
            get { return OH.EB(NG.BB(126f), OG.BB(511f), NG.BB(89f), OG.BB(56f), false); }
        }
        
        
        public static OH IB
        {
            get { return OH.EB(NG.BB(292f), OG.BB(514f), NG.BB(109f), OG.BB(110f), false); }
        }   
        
        public static OH JB
        {
            get { return OH.EB(NG.BB(364f), OG.BB(369f), NG.BB(73f), OG.BB(62f), false); }
        }
                
        /// <summary>
        /// KB is index 0 of the indexed set; each step along a row adds 73 to the first argument,
        /// which is the shared third 71 plus 2, giving 0, 73, 146, 219, 292, 365, 438 across seven
        /// entries.
        /// </summary>
        public static OH KB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(0f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH LB
        {
            get { return OH.EB(NG.BB(73f), OG.BB(0f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH MB
        {
            get { return OH.EB(NG.BB(146f), OG.BB(0f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH NB
        {
            get { return OH.EB(NG.BB(219f), OG.BB(0f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH OB
        {
            get { return OH.EB(NG.BB(292f), OG.BB(0f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH PB
        {
            get { return OH.EB(NG.BB(365f), OG.BB(0f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH QB
        {
            get { return OH.EB(NG.BB(438f), OG.BB(0f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        /// <summary>
        /// RB opens the second row at index 7; each new row adds 73 to the second argument and
        /// restarts the first at 0.
        /// </summary>
        public static OH RB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(73f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH SB
        {
            get { return OH.EB(NG.BB(73f), OG.BB(73f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH TB
        {
            get { return OH.EB(NG.BB(146f), OG.BB(73f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH UB
        {
            get { return OH.EB(NG.BB(219f), OG.BB(73f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH VB
        {
            get { return OH.EB(NG.BB(292f), OG.BB(73f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH WB
        {
            get { return OH.EB(NG.BB(365f), OG.BB(73f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH XB
        {
            get { return OH.EB(NG.BB(438f), OG.BB(73f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH YB
        {
            get { return OH.EB(NG.BB(0f), OG.BB(146f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH ZB
        {
            get { return OH.EB(NG.BB(73f), OG.BB(146f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        /// <summary>
        /// AC is index 16: 16 mod 7 is 2 and 16 / 7 is 2, so both its first and second arguments
        /// are 73*2 = 146.
        /// </summary>
        public static OH AC
        {
            get { return OH.EB(NG.BB(146f), OG.BB(146f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH BC
        {
            get { return OH.EB(NG.BB(219f), OG.BB(146f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH CC
        {
            get { return OH.EB(NG.BB(292f), OG.BB(146f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH DC
        {
            get { return OH.EB(NG.BB(365f), OG.BB(146f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH EC
        {
            get { return OH.EB(NG.BB(438f), OG.BB(146f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        /// <summary>
        /// FC begins the fourth row at index 21, with second 219, which is 73 times 3.
        /// </summary>
        public static OH FC
        {
            get { return OH.EB(NG.BB(0f), OG.BB(219f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH GC
        {
            get { return OH.EB(NG.BB(73f), OG.BB(219f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH HC
        {
            get { return OH.EB(NG.BB(146f), OG.BB(219f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH IC
        {
            get { return OH.EB(NG.BB(219f), OG.BB(219f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH JC
        {
            get { return OH.EB(NG.BB(292f), OG.BB(219f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH KC
        {
            get { return OH.EB(NG.BB(365f), OG.BB(219f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH LC
        {
            get { return OH.EB(NG.BB(438f), OG.BB(219f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH MC
        {
            get { return OH.EB(NG.BB(0f), OG.BB(292f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH NC
        {
            get { return OH.EB(NG.BB(73f), OG.BB(292f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH OC
        {
            get { return OH.EB(NG.BB(146f), OG.BB(292f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH PC
        {
            get { return OH.EB(NG.BB(219f), OG.BB(292f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH QC
        {
            get { return OH.EB(NG.BB(292f), OG.BB(292f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH RC
        {
            get { return OH.EB(NG.BB(365f), OG.BB(292f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH SC
        {
            get { return OH.EB(NG.BB(438f), OG.BB(292f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        /// <summary>
        /// TC, UC and VC are indices 35 to 37 and form the last row, which holds only three
        /// entries.
        /// </summary>
        public static OH TC
        {
            get { return OH.EB(NG.BB(0f), OG.BB(365f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH UC
        {
            get { return OH.EB(NG.BB(73f), OG.BB(365f), NG.BB(71f), OG.BB(71f), false); }
        }
        
        public static OH VC
        {
            get { return OH.EB(NG.BB(146f), OG.BB(365f), NG.BB(71f), OG.BB(71f), false); }
        }   
         
        /// <summary>
        /// Returns the indexed entry for i, whose first argument is 73 times (i mod 7) and whose
        /// second is 73 times (i / 7) with integer division. For example, i = 17 gives 73*3 = 219
        /// and 73*2 = 146, which is BC. Only KB through VC are reachable here; BB through JB have
        /// no index.
        /// </summary>
        public static OH AB(int i)
        {
            // Each case is written out by hand, so a new entry in the indexed set needs its own
            // case here as well as its property; the mod-7 layout above holds only as long as both
            // stay in step.
            switch (i)
            {
                case 0:
                    return KB;
                case 1:
                    return LB;
                case 2:
                    return MB;
                case 3:
                    return NB;
                case 4:
                    return OB;
                case 5:
                    return PB;
                case 6:
                    return QB;
                case 7:
                    return RB;
                case 8:
                    return SB;
                case 9:
                    return TB;
                case 10:
                    return UB;
                case 11:
                    return VB;
                case 12:
                    return WB;
                case 13:
                    return XB;
                case 14:
                    return YB;
                case 15:
                    return ZB;
                case 16:
                    return AC;
                case 17:
                    return BC;
                case 18:
                    return CC;
                case 19:
                    return DC;
                case 20:
                    return EC;
                case 21:
                    return FC;
                case 22:
                    return GC;
                case 23:
                    return HC;
                case 24:
                    return IC;
                case 25:
                    return JC;
                case 26:
                    return KC;
                case 27:
                    return LC;
                case 28:
                    return MC;
                case 29:
                    return NC;
                case 30:
                    return OC;
                case 31:
                    return PC;
                case 32:
                    return QC;
                case 33:
                    return RC;
                case 34:
                    return SC;
                case 35:
                    return TC;
                case 36:
                    return UC;
                case 37:
                    return VC;
                // Any index outside 0 to 37, negative ones included, returns KB, so a caller
                // cannot tell an out-of-range index from index 0 by the result.
                default:
                    return KB;
            }
        }
    }
}
