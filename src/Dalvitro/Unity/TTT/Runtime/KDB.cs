/*
 * Handles fifteen event types registered with BD.AD.WC in the constructor. For fourteen of them, a
 * handler stores an XR in BB or CB, calls WB on it and passes it, with a label, to SB. Several
 * handlers pick among a fixed set of calls at random, and AB, fixed at construction, chooses
 * between two calls in three of them. Dispose passes the same handler methods to BD.AD.XC and then
 * hands BB and CB to UJ.AB. Five handlers are virtual, and LDB overrides all five.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using Dalvitro.Unity.TTT.Commentators;
    using Lanrimex.Unity;
    using UnityEngine;
    using Object = System.Object;

    /** Sets up and listens to commentating events. Disposable.
     **/
    // ReSharper disable once InconsistentNaming
    public class KDB : System.IDisposable
    {
        // ReSharper disable once InconsistentNaming
        protected readonly bool AB;

        // ReSharper disable once InconsistentNaming
        protected XR BB;

        // ReSharper disable once InconsistentNaming
        protected XR CB;

        /// <summary>
        /// playerId is used only to look up AB through MDD.FC. Every later choice between two calls
        /// reads that stored value, so the choice stays the same for the life of the instance.
        /// </summary>
        public KDB(int playerId)
        {
            AB = MDD.FC(playerId).VC;

            // Each event type is paired with exactly one handler. Dispose repeats the same fifteen
            // pairs, so the two lists must be changed together whenever a handler is added or
            // removed.
            BD.AD.WC<RKB>(new System.Action<RKB>(OnGameComplete));
            BD.AD.WC<GDB>(new System.Action<GDB>(OnDisqualified));
            BD.AD.WC<TKB>(new System.Action<TKB>(DB));
            BD.AD.WC<HDB>(new System.Action<HDB>(OnForfeit));
            BD.AD.WC<UKB>(new System.Action<UKB>(OnAce));
            BD.AD.WC<VKB>(new System.Action<VKB>(OnLostLongRally));
            BD.AD.WC<UDB>(new System.Action<UDB>(OnLostMatch));
            BD.AD.WC<WKB>(new System.Action<WKB>(EB));
            BD.AD.WC<XKB>(new System.Action<XKB>(OnWonMajorMatch));
            BD.AD.WC<YKB>(new System.Action<YKB>(FB));
            BD.AD.WC<ZKB>(new System.Action<ZKB>(OnWonAtEndOfTable));
            BD.AD.WC<ALB>(new System.Action<ALB>(GB));
            BD.AD.WC<BLB>(new System.Action<BLB>(OnWonWithSmash));
            BD.AD.WC<UJB>(new Action<UJB>(HB));
            BD.AD.WC<VJB>(new Action<VJB>(OnFadeOutCommentary));
        }

        public void Dispose()
        {
            // These delegates are newly built, but they still equal the ones given to WC, because
            // C# delegates over the same instance method and target compare equal.
            BD.AD.XC<RKB>(new System.Action<RKB>(OnGameComplete));
            BD.AD.XC<GDB>(new System.Action<GDB>(OnDisqualified));
            BD.AD.XC<TKB>(new System.Action<TKB>(DB));
            BD.AD.XC<HDB>(new System.Action<HDB>(OnForfeit));
            BD.AD.XC<UKB>(new System.Action<UKB>(OnAce));
            BD.AD.XC<VKB>(new System.Action<VKB>(OnLostLongRally));
            BD.AD.XC<UDB>(new System.Action<UDB>(OnLostMatch));
            BD.AD.XC<WKB>(new System.Action<WKB>(EB));
            BD.AD.XC<XKB>(new System.Action<XKB>(OnWonMajorMatch));
            BD.AD.XC<YKB>(new System.Action<YKB>(FB));
            BD.AD.XC<ZKB>(new System.Action<ZKB>(OnWonAtEndOfTable));
            BD.AD.XC<ALB>(new System.Action<ALB>(GB));
            BD.AD.XC<BLB>(new System.Action<BLB>(OnWonWithSmash));
            BD.AD.XC<UJB>(new Action<UJB>(HB));
            BD.AD.XC<VJB>(new Action<VJB>(OnFadeOutCommentary));

            UJ.AB(BB);
            UJ.AB(CB);
        }

        /// <summary>
        /// This is the only handler that calls VB straight after WB, passing 5 and true. Every
        /// other VB call comes from OnFadeOutCommentary.
        /// </summary>
        private void OnGameComplete(RKB a)
        {
            BB = ES.LB.HB();
            BB.WB(0f);
            BB.VB(5f, true);
            this.SB(BB, "Game Complete");
        }

        /// <summary>
        /// In this class, this is the only handler that writes CB; all the others write BB. Because
        /// the method is virtual, LDB can swap the two calls that AB chooses between.
        /// </summary>
        protected virtual void DB(TKB a)
        {
            CB = AB ? ES.LB.HC() : ES.LB.KC();

            CB.WB(0f);
            this.SB(CB, "Human Entering Arena");
        }

        private void OnDisqualified(GDB a)
        {
            BB = ES.LB.JB();

            BB.WB(0f);
            this.SB(BB, "Disqualified");
        }

        /// <summary>
        /// This uses the same JB call as OnDisqualified; only the SB label differs. JB is also one
        /// of the eight choices in OnLostLongRally.
        /// </summary>
        private void OnForfeit(HDB a)
        {
            BB = ES.LB.JB();

            BB.WB(0f);
            this.SB(BB, "Forfeits");
        }

        private void OnAce(UKB a)
        {
            int b;
            // Random.Range with int bounds excludes the upper bound, so b runs from 0 to 5 and
            // each of the six calls has equal odds. The other random handlers follow the same
            // pattern with their own bound and set of calls.
            b = UnityEngine.Random.Range(0, 6);
            if (b == 0)
            {
                BB = ES.LB.GB();
            }
            else if (b == 1)
            {
                BB = ES.LB.LB();
            }
            else if (b == 2)
            {
                BB = ES.LB.OB();
            }
            else if (b == 3)
            {
                BB = ES.LB.VB();
            }
            else if (b == 4)
            {
                BB = ES.LB.YB();
            }
            else if (b == 5)
            {
                BB = ES.LB.AC();
            }
            else
            {
                BB = new YR();
            }
            BB.WB(0f);
            this.SB(BB, "Ace");
        }

        private void OnLostLongRally(VKB a)
        {
            int b;
            // Range(0, 8) gives 0 to 7, so each of the eight calls has a one-in-eight chance.
            b = UnityEngine.Random.Range(0, 8);
            if (b == 0)
            {
                BB = ES.LB.JB();
            }
            else if (b == 1)
            {
                BB = ES.LB.KB();
            }
            else if (b == 2)
            {
                BB = ES.LB.NB();
            }
            else if (b == 3)
            {
                BB = ES.LB.QB();
            }
            else if (b == 4)
            {
                BB = ES.LB.RB();
            }
            else if (b == 5)
            {
                BB = ES.LB.EC();
            }
            else if (b == 6)
            {
                BB = ES.LB.FC();
            }
            else if (b == 7)
            {
                BB = ES.LB.GC();
            }
            else
            {
                BB = new YR();
            }
            BB.WB(0f);
            this.SB(BB, "Lost Long Rally");
        }

        private void OnLostMatch(UDB a)
        {
            BB = ES.LB.DB();

            BB.WB(0f);
            this.SB(BB, "Lost Match");
        }

        /// <summary>
        /// Ten choices, 0 to 9. LDB's override keeps all ten and adds XB, for eleven.
        /// </summary>
        protected virtual void EB(WKB a)
        {
            int b;
            b = UnityEngine.Random.Range(0, 10);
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
                BB = ES.LB.YB();
            }
            else if (b == 8)
            {
                BB = ES.LB.ZB();
            }
            else if (b == 9)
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

        private void OnWonMajorMatch(XKB a)
        {
            // EB() is also what FB picks when AB is true, so with AB set, the major and minor wins
            // can end with the same call.
            BB = AB ? ES.LB.AB() : ES.LB.EB();

            BB.WB(0f);
            this.SB(BB, "Won Major Match");
        }

        /// <summary>
        /// When AB is false this calls FB(); otherwise it calls EB(). LDB replaces the choice with
        /// a single call and a different label.
        /// </summary>
        protected virtual void FB(YKB a)
        {
            XR ab;
            ab = AB ? ES.LB.EB() : ES.LB.FB();
            BB = ab;

            BB.WB(0f);
            this.SB(BB, "Won Minor Match");
        }

        private void OnWonAtEndOfTable(ZKB a)
        {
            int b;
            // Seven choices, 0 to 6. Five of them (LB, OB, VB, YB, AC) are shared with OnAce; IB
            // and PB stand in for OnAce's GB.
            b = UnityEngine.Random.Range(0, 7);
            if (b == 0)
            {
                BB = ES.LB.IB();
            }
            else if (b == 1)
            {
                BB = ES.LB.LB();
            }
            else if (b == 2)
            {
                BB = ES.LB.OB();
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
                BB = ES.LB.YB();
            }
            else if (b == 6)
            {
                BB = ES.LB.AC();
            }
            else
            {
                BB = new YR();
            }
            BB.WB(0f);
            this.SB(BB, "Won at End of Table Hit");
        }

        protected virtual void GB(ALB a)
        {
            int b;
            // Eight choices, 0 to 7. LDB's override inserts XB before AC, for nine.
            b = UnityEngine.Random.Range(0, 8);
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
                BB = ES.LB.AC();
            }
            else if (b == 7)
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
        /// Because this handler is private, LDB keeps this seven-way choice unchanged even though
        /// it overrides the fast-smash handler GB.
        /// </summary>
        private void OnWonWithSmash(BLB a)
        {
            int b;
            b = UnityEngine.Random.Range(0, 7);
            if (b == 0)
            {
                BB = ES.LB.GB();
            }
            else if (b == 1)
            {
                BB = ES.LB.IB();
            }
            else if (b == 2)
            {
                BB = ES.LB.LB();
            }
            else if (b == 3)
            {
                BB = ES.LB.VB();
            }
            else if (b == 4)
            {
                BB = ES.LB.WB();
            }
            else if (b == 5)
            {
                BB = ES.LB.YB();
            }
            else if (b == 6)
            {
                BB = ES.LB.CC();
            }
            else
            {
                BB = new YR();
            }
            BB.WB(0f);
            this.SB(BB, "Won with Smash");
        }

        /// <summary>
        /// In LDB's override this handler writes CB instead of BB and passes 0 to WB.
        /// </summary>
        protected virtual void HB(UJB a)
        {
            int b;
            b = UnityEngine.Random.Range(0, 5);
            if (b == 0)
            {
                BB = ES.LB.LB();
            }
            else if (b == 1)
            {
                BB = ES.LB.MB();
            }
            else if (b == 2)
            {
                BB = ES.LB.VB();
            }
            else if (b == 3)
            {
                BB = ES.LB.WB();
            }
            else if (b == 4)
            {
                BB = ES.LB.YB();
            }
            else
            {
                BB = new YR();
            }
            // This handler passes 0.8 to WB, while every other handler in this class passes 0.
            BB.WB(0.8f);
            this.SB(BB, "Starting New Match");
        }

        private void OnFadeOutCommentary(VJB a)
        {
            // Each field is set only by some handlers, so either one may still be null when this
            // event arrives; that is why both are checked separately.
            if (CB != null)
            {
                CB.VB(1.8f, true);
            }
            if (BB != null)
            {
                BB.VB(1.8f, true);
            }
        }

        /// <summary>
        /// Every handler that picks an XR finishes here, passing that XR and a fixed label naming
        /// the event.
        /// </summary>
        [NF]
        protected void SB(XR a, string b)
        {
        }
    }
}
