/*
 * Keeps KDB's registrations and private handlers and replaces its five virtual handlers with
 * different sets of calls. The biggest change is to HB, which here writes CB instead of BB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT.Commentators;
    using UnityEngine;
    using Object = System.Object;

    // ReSharper disable once InconsistentNaming
    public sealed class LDB : KDB
    {
        /// <summary>
        /// KDB's constructor does all the registering. Delegates built there from virtual methods
        /// bind to these overrides, so the events it receives run the code below.
        /// </summary>
        public LDB(int playerId)
            : base(playerId)
        {
        }

        /// <summary>
        /// This uses JC or LC where KDB uses HC or KC; the label stays the same.
        /// </summary>
        protected override void DB(TKB a)
        {
            CB = AB ? ES.LB.JC() : ES.LB.LC();

            CB.WB(0f);
            this.SB(CB, "Human Entering Arena");
        }

        protected override void EB(WKB a)
        {
            int b;
            // Range(0, 11) gives 0 to 10: KDB's ten calls, plus XB at position 7.
            b = UnityEngine.Random.Range(0, 11);
            if (b == 0)
            {
                BB = ES.LB.GB();
            }
            else if (b == 1)
            {
                BB = ES.LB.HB();
            }
            else if (b == 2)
            {
                BB = ES.LB.LB();
            }
            else if (b == 3)
            {
                BB = ES.LB.MB();
            }
            else if (b == 4)
            {
                BB = ES.LB.PB();
            }
            else if (b == 5)
            {
                BB = ES.LB.VB();
            }
            else if (b == 6)
            {
                BB = ES.LB.WB();
            }
            else if (b == 7)
            {
                BB = ES.LB.XB();
            }
            else if (b == 8)
            {
                BB = ES.LB.YB();
            }
            else if (b == 9)
            {
                BB = ES.LB.ZB();
            }
            else if (b == 10)
            {
                BB = ES.LB.BC();
            }
            else
            {
                BB = new YR();
            }
            BB.WB(0f);
            this.SB(BB, "Won Long Rally");
        }

        /// <summary>
        /// This version ignores AB, unlike KDB's, which picks between EB and FB. It also uses a
        /// different label.
        /// </summary>
        protected override void FB(YKB a)
        {
            BB = ES.LB.DC();

            BB.WB(0f);
            this.SB(BB, "Won Throwdown");
        }

        protected override void GB(ALB a)
        {
            int b;
            // Nine choices, 0 to 8: KDB's eight, plus XB at position 6.
            b = UnityEngine.Random.Range(0, 9);
            if (b == 0)
            {
                BB = ES.LB.HB();
            }
            else if (b == 1)
            {
                BB = ES.LB.IB();
            }
            else if (b == 2)
            {
                BB = ES.LB.MB();
            }
            else if (b == 3)
            {
                BB = ES.LB.PB();
            }
            else if (b == 4)
            {
                BB = ES.LB.VB();
            }
            else if (b == 5)
            {
                BB = ES.LB.WB();
            }
            else if (b == 6)
            {
                BB = ES.LB.XB();
            }
            else if (b == 7)
            {
                BB = ES.LB.AC();
            }
            else if (b == 8)
            {
                BB = ES.LB.CC();
            }
            else
            {
                BB = new YR();
            }
            BB.WB(0f);
            this.SB(BB, "Won with Fast Smash");
        }

        /// <summary>
        /// This writes CB rather than BB, so a later DB event replaces this value, and
        /// OnFadeOutCommentary and Dispose reach it through CB.
        /// </summary>
        protected override void HB(UJB a)
        {
            int b;
            // Four choices, 0 to 3. None of these four calls appear in KDB's version of HB.
            b = UnityEngine.Random.Range(0, 4);
            if (b == 0)
            {
                CB = ES.LB.SB();
            }
            else if (b == 1)
            {
                CB = ES.LB.TB();
            }
            else if (b == 2)
            {
                CB = ES.LB.UB();
            }
            else if (b == 3)
            {
                CB = ES.LB.XB();
            }
            else
            {
                CB = new YR();
            }
            // This passes 0 to WB, where KDB's version passes 0.8.
            CB.WB(0f);
            this.SB(CB, "Starting New Match");
        }
    }
}
