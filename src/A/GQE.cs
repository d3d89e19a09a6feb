/*
 * Drives a serve within a state. OE opens a serve screen from HD; that screen's success callback
 * marks the inner gate as served, and its failure callback routes play by which side served. The
 * serve-ready step runs only once the gate has been both requested (AD) and marked served, and has
 * not been blocked by BC or OC. DD resets the gate on entry, and ED drops the screen and the
 * pending message. ZC turns a served state whose SB reports PB into a fault screen.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Multiplayer;
    using Dalvitro.Unity.TTT.Runtime;
    using System;

    public abstract class GQE : LOE, CQE, KOE
    {
        /// <summary>
        /// Joins the served signal with the AD request, and calls OnServeReady when both are
        /// present.
        /// </summary>
        private readonly ServeGate serveGate;
        /// <summary>
        /// Message sent by OnServeReady. It is null from construction until GD creates one, and ED
        /// clears it again.
        /// </summary>
        private UAE serveMessage;
        private CXE screen;
        /// <summary>
        /// When true, OE opens the screen through UC instead of TC, and also calls HD.AC first.
        /// </summary>
        private bool useAlternateScreen;
        /// <summary>
        /// When true, OE calls HD.AC before opening the screen, even if the alternate screen is not
        /// used.
        /// </summary>
        private bool forceReset;

        protected GQE(KQE actor, LQE logger) : base(actor, logger)
        {
            this.serveMessage = null;
            this.serveGate = new ServeGate(new Action(this.OnServeReady));
        }

        private bool get_CE()
        {
            return this.useAlternateScreen;
        }

        public void set_CE(bool value)
        {
            this.useAlternateScreen = value;
        }

        private bool get_DE()
        {
            return this.forceReset;
        }

        public void set_DE(bool value)
        {
            this.forceReset = value;
        }

        public override void YB()
        {
            this.CloseScreen();
            base.YB();
        }

        /// <summary>
        /// The gate is blocked after the screen closes, so a late served signal or request cannot
        /// fire OnServeReady while this state is leaving through BC.
        /// </summary>
        public override void BC()
        {
            this.CloseScreen();
            this.serveGate.Block();
            base.BC();
        }

        public override void HC()
        {
            this.LD<ILE>(new ILE());
            this.CloseScreen();
            base.EB.YC();
        }

        public override void OC()
        {
            this.CloseScreen();
            this.serveGate.Block();
            base.OC();
        }

        /// <summary>
        /// Acts only after a serve has landed and SB, seen as an HX, reports PB. If either check
        /// fails, it returns without any effect.
        /// </summary>
        public override void ZC()
        {
            if (!((HX) base.BB.SB).PB)
            {
                return;
            }
            if (!this.serveGate.get_HasServed())
            {
                return;
            }
            this.JD();
            ((HX) base.BB.SB).SB();
            // OnFaultShown runs once the SKE message is handled; it closes the screen and passes
            // control to EB.CD.
            this.LD<SKE>(new SKE(), new Action(this.OnFaultShown));
        }

        public void GD()
        {
            base.HD.YC();
            this.serveMessage = new UAE();
        }

        public override void AD()
        {
            this.serveGate.Request();
        }

        /// <summary>
        /// A null screen means nothing is open, so repeated calls from YB, BC, HC, OC and
        /// OnFaultShown return at once.
        /// </summary>
        private void CloseScreen()
        {
            if (this.screen == null)
            {
                return;
            }
            this.screen.UL();
            this.screen = null;
        }

        /// <summary>
        /// Failure callback from the screen opened in OE. The side that served, read as OB from SB
        /// seen as a YW, picks the branch.
        /// </summary>
        private void OnServeFailed()
        {
            NAB server;
            if (this.screen == null)
            {
                Dalvitro.Unity.TTT.Runtime.TL.KB("ServingState.OnP1FailedToServe called when its screen is null.", new object[0]);
                return;
            }
            this.JD();
            this.ID<TAE>(new TAE());
            base.BB.SB.TB();
            server = ((YW) base.BB.SB).OB;
            this.LD<VKE>(new VKE(server));
            if (server == NAB.P1)
            {
                base.HD.AD(NAB.P1);
                this.screen.YR(new Action(this.ResumeServe));
            }
            else
            {
                // Otherwise the serve passes to P2: BB.ZB runs before HD is set to P2, and then
                // the screen's XR and EB.WC follow.
                base.BB.ZB();
                base.HD.AD(NAB.P2);
                this.screen.XR();
                base.EB.WC();
            }
        }

        private void OnServed()
        {
            this.serveGate.MarkServed();
        }

        /// <summary>
        /// Runs from the gate only when it is requested, served and unblocked. It sends
        /// serveMessage, which stays null unless GD has run.
        /// </summary>
        private void OnServeReady()
        {
            this.KD();
            this.ID<UAE>(this.serveMessage);
            this.ID<VBE>(new VBE());
            this.screen.BS();
        }

        private void OnFaultShown()
        {
            this.CloseScreen();
            base.EB.CD(this);
        }

        /// <summary>
        /// Example: with CE false and DE true, it calls HD.AC and opens the screen through TC; with
        /// CE true, it calls AC and uses UC; with both false, it skips AC and uses TC.
        /// </summary>
        protected void OE()
        {
            this.KD();
            if (this.get_CE() || this.get_DE())
            {
                base.HD.AC();
            }
            this.screen = this.get_CE() ? base.HD.UC(new Action(this.OnServed), new Action(this.OnServeFailed)) : base.HD.TC(new Action(this.OnServed), new Action(this.OnServeFailed));
        }

        /// <summary>
        /// Clears the block, served and request flags, so each entry starts with a fresh gate.
        /// </summary>
        protected override void DD()
        {
            this.serveGate.Reset();
        }

        protected override void ED()
        {
            this.screen = null;
            this.serveMessage = null;
        }

        /// <summary>
        /// Continuation handed to the screen after a P1 failure: it sends XAE, a fresh UAE and VBE,
        /// then calls HD.KC.
        /// </summary>
        private void ResumeServe()
        {
            this.ID<XAE>(new XAE());
            this.ID<UAE>(new UAE());
            this.ID<VBE>(new VBE());
            base.HD.KC();
        }

        /// <summary>
        /// Fires onReady when both isRequested and hasServed are set and isBlocked is not. Request
        /// and MarkServed may arrive in either order.
        /// </summary>
        private sealed class ServeGate
        {
            private readonly Action onReady;
            private bool isRequested;
            private bool isBlocked;
            private bool hasServed;

            public ServeGate(Action a)
            {
                this.onReady = a;
            }

            public bool get_HasServed()
            {
                return this.hasServed;
            }

            private void set_HasServed(bool value)
            {
                this.hasServed = value;
            }

            public void Block()
            {
                this.isBlocked = true;
            }

            public void MarkServed()
            {
                this.set_HasServed(true);
                this.TryFire();
            }

            public void Reset()
            {
                this.isBlocked = false;
                this.set_HasServed(false);
                this.isRequested = false;
            }

            public void Request()
            {
                this.isRequested = true;
                this.TryFire();
            }

            /// <summary>
            /// Once both flags are set and no block is in place, each further MarkServed or Request
            /// call runs onReady again, because only Reset clears the flags.
            /// </summary>
            private void TryFire()
            {
                if (this.isBlocked)
                {
                    return;
                }
                if (!this.isRequested || !this.get_HasServed())
                {
                    return;
                }
                this.onReady();
            }
        }
    }
}
