/*
 * WKE variant that follows a ushort index carried by each OSE. FB ignores stale indices and resets
 * the stored EB when the indices restart. It then picks a rate: 1 when the index advanced or the
 * FB flag is set, and otherwise the result of BB.MB. Only an advance goes on to OB, for index 1,
 * or to PB, and then to LB.
 */
using System;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FPE : WKE
    {
        /// <summary>
        /// The last index seen; an incoming index smaller than this means the sequence started
        /// over.
        /// </summary>
        private ushort CB;

        public FPE(ROE a, SPE b) : base(a, b)
        {
        }

        public override void FB(OSE a)
        {
            bool trigger = false;

            ushort index = a.get_FG();

            // Example: CB is 5 and index 2 arrives. EB becomes 0, so index 2 then counts as an
            // advance.
            if (index < CB) AB.set_EB(0);
            CB = index;

            // A stale index returns before LB and before any BB call.
            if (index < AB.get_EB()) return;

            LB();

            float pps;
            DateTime latest_completion = VFG.AB;

            // An index equal to EB is a repeat: it still reaches BB.SB but skips the advance
            // branch.
            bool advanced = index > AB.get_EB();

            if (advanced)
            {
                // Index 1 is treated as the first step and goes to OB instead of PB.
                trigger = index == 1;
                AB.set_EB(index);
                AB.set_FB(false);
                pps = 1f;
            }
            else if (AB.get_FB())
            {
                pps = 1f;
            }
            else
            {
                pps = BB.MB(a.get_JG(), latest_completion);
            }

            BB.SB(a, pps);

            if (!advanced) return;

            if (trigger) BB.OB(a);
            else         BB.PB(a);

            BB.LB();
        }

        public override void GB()
        {
            // Moves EB forward by one; the ushort cast wraps 65535 to 0.
            AB.set_EB((ushort) (AB.get_EB() + 1));
            KB();
        }

        protected override void EB()
        {
            // With CB at 0, no following index can count as a restart.
            CB = 0;
            LB();
        }

        public override void HB()
        {
            BB.RB();
        }
    }
}
