/*
 * Drives a results screen for a finished game or match. The private constructor forwards three GBD
 * events to JO, KO and LO, each raised only after BD.YC.HB. It also picks whether the back action
 * raises LO or JO and creates a replay listener over its own VC. HO and IO are the factories and
 * differ in title, reward source and back choice. UI runs the results sequence, the close methods
 * release back handling before the GBD closes, and Dispose tears down the owned parts once.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.TweenFacade;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WYC : IZ, IDisposable
    {
        private readonly WYC.BackRegistration backRegistration;
        private readonly VC replaySource;
        private readonly Func<int[]> rewardsSource;
        private readonly GBD results;
        private readonly string title;
        private readonly WV replayListener;
        private bool disposed;

        private WYC(string title, GBD results, Func<int[]> rewardsSource, WYC.BackRegistration registration) {
            this.replaySource = new VC();
            this.title = title;
            this.results = results;
            this.rewardsSource = rewardsSource;
            this.backRegistration = registration;
            results.XB += (Action) (() => this.RaiseJO());
            results.YB += (Action) (() => this.RaiseKO());
            results.ZB += (Action) (() => this.RaiseLO());
            // HO always passes true, so on the game screen the back action raises LO. IO raises LO
            // or JO according to useFirstAction.
            registration.Choose(new Action(this.RaiseLO), new Action(this.RaiseJO));
            this.replayListener = OD.DB<OZ>().TempWidgets.CreateReplayListener(this.replaySource);
        }

        public static WYC HO(PFD first, PFD second, ADD data) {
            LBD lbd = LBD.HB(first, second, data);
            GBD gbd = new GBD(lbd);
            return new WYC("Game Results", gbd, new Func<int[]>(KAC.HAC.AB), new WYC.BackRegistration(true));
        }

        public static WYC IO(PFD first, PFD second, ADD data, bool useFirstAction) {
            LBD lbd = LBD.IB(first, second, data, useFirstAction);
            GBD gbd = new GBD(lbd);
            return new WYC("Match Results", gbd, new Func<int[]>(KAC.HAC.BB), new WYC.BackRegistration(useFirstAction));
        }

        public event Action JO = (Action) (() => {});

        private void RaiseJO() {
            BD.YC.HB();
            this.JO();
        }

        public event Action KO = (Action) (() => {});

        private void RaiseKO() {
            BD.YC.HB();
            this.KO();
        }

        public event Action LO = (Action) (() => {});

        private void RaiseLO() {
            BD.YC.HB();
            this.LO();
        }

        public void BJ(Action onClosed) {
            this.backRegistration.Release();
            this.results.BC(onClosed);
        }

        public void ON(Action onClosed) {
            this.backRegistration.Release();
            this.results.CC(onClosed);
        }

        public void UI(Action onComplete = null) {
            LHB.EB(this.title);
            BD.YC.HB();
            // Back handling is registered only this late in the chain, after the popup and reward
            // steps, and every close method releases it again.
            MC.AB((Func<Action, System.Collections.IEnumerator>) this.results.AC).GB(ShowRewards).GB(ShowPopup).GB(ShowRewards).GB(RegisterBack).GB(ResumeReplay).GB(BD.YC.IB).GB(onComplete).FB((Action) null);
        }

        public void Dispose() {
            if (this.disposed)
                return;
            // The flag is set before disposing, so repeated Dispose calls, including the one UL
            // makes, do nothing.
            this.disposed = true;
            UJ.AB((IDisposable) this.replaySource);
            UJ.AB((IDisposable) this.backRegistration);
            UJ.AB((IDisposable) this.results);
        }

        public void WM(Action onClosed)
        {
            // Unlike BJ, this also calls RJ on the replay listener before releasing back handling
            // and closing.
            this.replayListener.RJ();
            this.backRegistration.Release();
            this.results.BC(onClosed);
        }

        public void UL(Action onClosed)
        {
            // Disposal happens inside the close callback, before the caller's onClosed. So
            // onClosed runs after this screen's parts have been handed to UJ.AB.
            this.WM((Action) (() =>
            {
                this.Dispose();
                onClosed();
            }));
        }

        public void VI() {
            this.results.DC();
        }

        private void ShowPopup(Action onDone) {
            XFB popup = OD.DB<XFB>();
            YBB.CB(popup, onDone);
        }

        private void ShowRewards(Action onDone) {
            SNC.DB(this.rewardsSource(), onDone);
        }

        private void ResumeReplay() {
            this.replayListener.QJ();
        }

        private void RegisterBack() {
            this.backRegistration.Register();
        }

        /// <summary>
        /// Keeps the one action picked by Choose and passes it to the KV registry: DB on Register,
        /// CB on Release and BB on Dispose. If Choose has not run yet, those calls pass null.
        /// </summary>
        private sealed class BackRegistration : IDisposable
        {
            private Action action;
            private readonly bool useFirst;
            private readonly KV registry;

            public BackRegistration(bool useFirst) {
                this.useFirst = useFirst;
                this.registry = OD.DB<KV>();
            }

            public void Dispose() {
                this.registry.BB(this.action);
            }

            public void Release() {
                this.registry.CB(this.action);
            }

            public void Register() {
                this.registry.DB(this.action);
            }

            public void Choose(Action first, Action second) {
                this.action = this.useFirst ? first : second;
            }
        }
    }
}
