/*
 * Answers five message types by picking an entry from ES.LB, storing it in CB for arena entry and
 * a new match or in BB for the three win cases, calling WB(0f) on it and handing it to SB with a
 * label string. Unity's integer Random.Range leaves out its upper bound, so every listed entry has
 * the same chance.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AEB : KDB
    {
        public AEB(int value) : base(value) { }

        protected override void DB(TKB message) // Human Entering Arena
        {
            // Integer Random.Range excludes the maximum, so index is 0, 1 or 2, and each of the
            // three entries comes up one time in three.
            var index = Random.Range(0, 3);
            if (index == 0) this.CB = ES.LB.SB();
            else if (index == 1) this.CB = ES.LB.TB();
            else if (index == 2) this.CB = ES.LB.UB();
            else this.CB = new YR();

            this.CB.WB(0f);
            this.SB(this.CB, "Human Entering Arena");
        }

        protected override void EB(WKB message) // Won Long Rally
        {
            // Range(0, 11) gives 0 to 10, so there are eleven entries at 1/11 each; HB, MB, PB,
            // VB, WB and XB also appear in the fast-smash pool.
            var index = Random.Range(0, 11);
            if (index == 0) this.BB = ES.LB.GB();
            else if (index == 1) this.BB = ES.LB.HB();
            else if (index == 2) this.BB = ES.LB.LB();
            else if (index == 3) this.BB = ES.LB.MB();
            else if (index == 4) this.BB = ES.LB.PB();
            else if (index == 5) this.BB = ES.LB.VB();
            else if (index == 6) this.BB = ES.LB.WB();
            else if (index == 7) this.BB = ES.LB.XB();
            else if (index == 8) this.BB = ES.LB.YB();
            else if (index == 9) this.BB = ES.LB.ZB();
            else if (index == 10) this.BB = ES.LB.BC();
            else this.BB = new YR();

            this.BB.WB(0f);
            this.SB(this.BB, "Won Long Rally");
        }

        protected override void FB(YKB message) // Won Throwdown
        {
            // Throwdown wins have one fixed entry, so there is no random draw here.
            this.BB = ES.LB.DC();
            this.BB.WB(0f);
            this.SB(this.BB, "Won Throwdown");
        }

        protected override void GB(ALB message) // Won with Fast Smash
        {
            var index = Random.Range(0, 9);
            if (index == 0) this.BB = ES.LB.HB();
            else if (index == 1) this.BB = ES.LB.IB();
            else if (index == 2) this.BB = ES.LB.MB();
            else if (index == 3) this.BB = ES.LB.PB();
            else if (index == 4) this.BB = ES.LB.VB();
            else if (index == 5) this.BB = ES.LB.WB();
            else if (index == 6) this.BB = ES.LB.XB();
            else if (index == 7) this.BB = ES.LB.AC();
            else if (index == 8) this.BB = ES.LB.CC();
            else this.BB = new YR();

            this.BB.WB(0f);
            this.SB(this.BB, "Won with Fast Smash");
        }

        protected override void HB(UJB message) // Starting New Match
        {
            // Range(0, 4) gives 0 to 3, so XB joins the three entries used on arena entry, each at
            // one in four.
            var index = Random.Range(0, 4);
            if (index == 0) this.CB = ES.LB.SB();
            else if (index == 1) this.CB = ES.LB.TB();
            else if (index == 2) this.CB = ES.LB.UB();
            else if (index == 3) this.CB = ES.LB.XB();
            else this.CB = new YR();

            this.CB.WB(0f);
            this.SB(this.CB, "Starting New Match");
        }
    }
}
