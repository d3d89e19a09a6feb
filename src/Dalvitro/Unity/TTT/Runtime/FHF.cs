/*
 * Two abstract round states for the serving and receiving sides. Each opens a screen in
 * ShowScreen, choosing between two HD builders by CE, and sends its pending MFE once the screen is
 * ready. For ServingState, readiness needs both the screen's result callback and a load signal
 * through AD, tracked by StartupGate. A failed serve reports its outcome: the gamble-yes outcome
 * keeps the screen and waits for OnGambleAccepted, and any other outcome updates BB, calls EKB on
 * the screen and notifies EB. Exit overrides close the screen through CloseScreen, which does
 * nothing when no screen is open.
 */
using UnityEngine;
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class ReceivingState : CGF, QHF, BGF
    {
        private MFE _pendingMessage;
        private CPF _screen;
        private bool _useAlternateScreen;
        private bool _releaseInput;

        protected ReceivingState(YHF processor, ZHF data)
            : base(processor, data)
        {
        }

        /// <summary>
        /// Set from outside but read only by ShowScreen: true selects HD.VC over HD.UC, and either
        /// this flag or DE makes ShowScreen call HD.ZB first.
        /// </summary>
        public bool CE
        {
            private get { return _useAlternateScreen; }
            set { _useAlternateScreen = value; }
        }

        public bool DE
        {
            private get { return _releaseInput; }
            set { _releaseInput = value; }
        }

        public override void YB()
        {
            CloseScreen();
            base.YB();
        }

        public override void MC()
        {
            JD();
            BB.TB.SB();
            Proceed();
        }

        /// <summary>
        /// Ignored with a log entry when no screen is open, for example after CloseScreen has run.
        /// </summary>
        public override void NC(CIB result)
        {
            if (_screen == null)
            {
                FL.KB("ReceivingState.OnP2FailedToServe called when its screen is null.", new object[0]);
                return;
            }

            JD();
            ID<LFE>(new LFE());
            BB.TB.UB(result);
            // Only P2_GAMBLE_YES keeps the screen open and waits for OnGambleAccepted; every other
            // result takes the BB.CC path and ends with EB.YC.
            if (result == CIB.P2_GAMBLE_YES)
            {
                HD.AD(CIB.P2_GAMBLE_YES);
                _screen.FKB(BB.TB.IB, new System.Action(OnGambleAccepted));
                return;
            }

            BB.CC();
            HD.AD(CIB.P2_GAMBLE_NO);
            _screen.EKB();
            EB.YC();
        }

        public override void OC()
        {
            CloseScreen();
            base.OC();
        }

        public override void QC()
        {
            CloseScreen();
            EB.ZC();
        }

        /// <summary>
        /// OnScreenReady sends the MFE created here. _pendingMessage is null until GD runs, and
        /// again after ED.
        /// </summary>
        public void GD()
        {
            HD.YC();
            _pendingMessage = new MFE();
        }

        private void CloseScreen()
        {
            if (_screen == null)
            {
                return;
            }
            _screen.PU();
            _screen = null;
        }

        private void OnScreenReady()
        {
            LD<RRE>(new RRE());
            ID<MFE>(_pendingMessage);
            ID<FGE>(new FGE());
        }

        private void Proceed()
        {
            CloseScreen();
            EB.DD(this);
        }

        protected void ShowScreen()
        {
            if (CE || DE)
            {
                HD.ZB();
            }

            _screen = CE ? HD.VC(new System.Action(OnScreenReady)) : HD.UC(new System.Action(OnScreenReady));
        }

        protected override void ED()
        {
            // The references are dropped without calling PU, unlike CloseScreen.
            _screen = null;
            _pendingMessage = null;
        }

        private void OnGambleAccepted()
        {
            ID<PFE>(new PFE());
            ID<MFE>(new MFE());
            ID<FGE>(new FGE());
            HD.JC();
        }
    }

    public abstract class ServingState : CGF, QHF, BGF
    {
        /// <summary>
        /// Opens only when both the load signal and the screen's result have arrived and Cancel has
        /// not been called; DD resets it for each entry.
        /// </summary>
        private readonly ServingState.StartupGate _startup;
        private MFE _pendingMessage;
        private FPF _screen;
        private bool _useAlternateScreen;
        private bool _releaseInput;

        protected ServingState(YHF processor, ZHF data)
            : base(processor, data)
        {
            _pendingMessage = null;
            _startup = new ServingState.StartupGate(new System.Action(OnStartupReady));
        }

        public bool CE
        {
            private get { return _useAlternateScreen; }
            set { _useAlternateScreen = value; }
        }

        public bool DE
        {
            private get { return _releaseInput; }
            set { _releaseInput = value; }
        }

        public override void YB()
        {
            CloseScreen();
            base.YB();
        }

        public override void BC()
        {
            CloseScreen();
            // Cancelling here keeps a late AD or result callback from running OnStartupReady once
            // the screen is closed.
            _startup.Cancel();
            base.BC();
        }

        public override void HC()
        {
            LD<GSE>(new GSE());
            CloseScreen();
            _startup.Cancel();
            EB.ZC();
        }

        public override void OC()
        {
            CloseScreen();
            _startup.Cancel();
            base.OC();
        }

        public override void ZC()
        {
            // Proceeds only when BB.SB.PB holds and the screen has already reported its result;
            // otherwise the call is ignored and a later call can still succeed.
            if (!BB.SB.PB)
            {
                return;
            }

            if (!_startup.IsResultReady)
            {
                return;
            }

            JD();
            // The gate is cancelled before QRE is sent. Proceed runs only as that send's
            // completion callback, and it closes the screen and passes this state to EB.DD.
            _startup.Cancel();
            BB.SB.SB();
            LD<QRE>(new QRE(), new System.Action(Proceed));
        }

        public void GD()
        {
            HD.XC();
            _pendingMessage = new MFE();
        }

        public override void AD()
        {
            _startup.SetLoaded();
        }

        private void CloseScreen()
        {
            if (_screen == null)
            {
                return;
            }
            _screen.PU();
            _screen = null;
        }

        private void OnP1FailedToServe()
        {
            if (_screen == null)
            {
                FL.KB("ServingState.OnP1FailedToServe called when its screen is null.", new object[0]);
                return;
            }

            JD();
            ID<LFE>(new LFE());
            BB.SB.TB();
            // The outcome is read after BB.SB.TB() and forwarded in TRE before the branch is
            // chosen.
            CIB result = BB.SB.OB;
            LD<TRE>(new TRE(result));
            if (result == CIB.P1_GAMBLE_YES)
            {
                HD.ZC(CIB.P1_GAMBLE_YES);
                _screen.FKB(new System.Action(OnGambleAccepted));
                return;
            }

            BB.ZB();
            HD.ZC(CIB.P1_GAMBLE_NO);
            _screen.EKB();
            EB.XC();
        }

        private void OnResultGathered()
        {
            _startup.SetResult();
        }

        /// <summary>
        /// Runs once the gate sees both signals. It sends the pending MFE, which is null unless GD
        /// ran.
        /// </summary>
        private void OnStartupReady()
        {
            this.KD();
            ID<MFE>(_pendingMessage);
            ID<MGE>(new MGE());
            _screen.HKB();
        }

        private void Proceed()
        {
            CloseScreen();
            EB.DD(this);
        }

        protected void ShowScreen()
        {
            this.KD();
            if (CE || DE)
            {
                HD.ZB();
            }

            _screen = CE ? HD.TC(new System.Action(OnResultGathered), new System.Action(OnP1FailedToServe)) : HD.SC(new System.Action(OnResultGathered), new System.Action(OnP1FailedToServe));
        }

        protected override void DD()
        {
            // Clears all three gate flags, including an earlier Cancel, so the gate can open again
            // on this entry.
            _startup.Reset();
        }

        protected override void ED()
        {
            _screen = null;
            _pendingMessage = null;
        }

        private void OnGambleAccepted()
        {
            ID<PFE>(new PFE());
            ID<MFE>(new MFE());
            ID<MGE>(new MGE());
            HD.JC();
        }

        private sealed class StartupGate
        {
            private readonly System.Action _onReady;
            private bool _isLoaded;
            private bool _isCancelled;
            private bool _isResultReady;

            public StartupGate(System.Action onReady)
            {
                _onReady = onReady;
            }

            public bool IsResultReady
            {
                get { return _isResultReady; }
                private set { _isResultReady = value; }
            }

            public void Cancel()
            {
                _isCancelled = true;
            }

            public void SetResult()
            {
                IsResultReady = true;
                this.TryComplete();
            }

            public void Reset()
            {
                _isCancelled = false;
                IsResultReady = false;
                _isLoaded = false;
            }

            public void SetLoaded()
            {
                _isLoaded = true;
                this.TryComplete();
            }

            /// <summary>
            /// Example: SetLoaded then SetResult does nothing on the first call and invokes
            /// _onReady on the second. After Cancel, neither setter invokes it until Reset, and
            /// each further setter call while both flags hold invokes it again.
            /// </summary>
            private void TryComplete()
            {
                if (_isCancelled)
                {
                    return;
                }

                if (!_isLoaded || !IsResultReady)
                {
                    return;
                }

                _onReady.Invoke();
            }
        }
    }
}
