/*
 * Moves the game between its views and back to a menu controller. Each transition builds a view
 * object from gameModel data with an arrival callback, stores it in helpControllerNext and runs it
 * through DoMove. CM, DM, EM, FM and HM instead return the view to their caller. When a view
 * reports arrival, OnMovedToView (or OnMovedToStats for the stats view) passes the duration to
 * gameModel, gives the view a leave callback and clears the stored view. LE and HF are the entry
 * points: they hand OnCameraModelChanged to cameraModel.DB and pass the version check to AK.AB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Collections;
    using System.Text.RegularExpressions;
    using DTO;
    using UnityEngine;

    public sealed class CLD : FLB, GRC, ECB
    {
        #region Fields

        private static bool isShowDownloadHandbookHelpEnabled = true;
        private readonly KV cameraModel;
        private readonly BU confirmModel;
        private readonly UIB controllerHide;
        private readonly LRC gameModel;
        /// <summary>
        /// The view currently in transition: DoMove and the builders set it, JE and OnMoveComplete
        /// read it, and it is set to null once the view has arrived and received its leave
        /// callback.
        /// </summary>
        private DCB helpControllerNext;
        #endregion

        #region Constructors

        public CLD()
        {
            this.confirmModel = OD.DB<BU>();
            this.confirmModel.HB();
            this.gameModel = new LRC(this);

            this.controllerHide = new UIB("MainMenuController");
            this.controllerHide.CB(10f);

            this.cameraModel = OD.DB<KV>();
        }

        #endregion

        #region Methods: GRC Members

        /// <summary>
        /// Branches on JPB.VB.VB. When it is set, a chain of gameModel.MC then BD.YC.IB runs and
        /// the method returns; otherwise gameModel.RC runs with 1 and sets the flag in its
        /// callback, so the next LE takes the first branch. OnStatsComplete sets the same flag.
        /// </summary>
        public void LE()
        {
            isShowDownloadHandbookHelpEnabled = false;
            LHB.EB(this);
            this.cameraModel.DB(this.OnCameraModelChanged);
            AK.AB(this.CheckForUpdate());

            if (JPB.VB.VB)
            {
                MC.EB(new Action<Action>(this.gameModel.MC))
                    .GB(new Action(BD.YC.IB))
                    .FB(null);
                return;
            }

            this.gameModel.RC(1f, () => { JPB.VB.VB = true; });
        }

        /// <summary>
        /// Does the same registration and version check as LE without testing the flag, then calls
        /// gameModel.NC with BD.YC.IB.
        /// </summary>
        public void HF()
        {
            LHB.EB(this);
            this.cameraModel.DB(this.OnCameraModelChanged);
            AK.AB(this.CheckForUpdate());
            this.gameModel.NC(new Action(BD.YC.IB));
        }

        /// <summary>
        /// When PreTransition returns false the move is dropped here. KF, LF and MF pass no
        /// onAllowed, so only PF hands PreTransition work to run.
        /// </summary>
        public void KF()
        {
            if (!this.PreTransition())
            {
                return;
            }

            CJB viewNext = new CJB(
                this.gameModel.FC,
                this.gameModel.CC,
                this.gameModel.DC,
                this.OnMovedToPlaceCards);

            this.gameModel.YC(this.gameModel.CC);
            this.gameModel.OC.UB();

            this.DoMove(viewNext);
        }

        public void LF()
        {
            if (!this.PreTransition())
            {
                return;
            }

            ASC viewNext = new ASC(
                this.gameModel.FC,
                this.gameModel.EC,
                this.gameModel.DC,
                this.OnMovedToStand);
            this.gameModel.YC(this.gameModel.EC);
            this.gameModel.OC.VB();
            this.DoMove(viewNext);
        }

        public void MF()
        {
            if (!this.PreTransition())
            {
                return;
            }

            GCB viewNext = new GCB(
                this.gameModel.GC,
                this.gameModel.DC,
                this.OnMovedToTitles);
            this.gameModel.YC(this.gameModel.GC);
            this.gameModel.OC.WB();
            this.DoMove(viewNext);
        }

        /// <summary>
        /// Unlike KF, LF and MF, the waiting view is entered without PreTransition, so nothing can
        /// refuse it.
        /// </summary>
        public void NF()
        {
            NSC viewNext = new NSC(
                this.gameModel.FC,
                this.gameModel.HC,
                this.gameModel.DC,
                this.OnMovedToWaiting);
            this.gameModel.YC(this.gameModel.HC);
            this.gameModel.OC.XB();

            this.DoMove(viewNext);
        }

        /// <summary>
        /// OF passes the camera handler to cameraModel.CB, as DoMove does; QF and RF pass it to DB,
        /// as LE and HF do.
        /// </summary>
        public void OF()
        {
            this.cameraModel.CB(this.OnCameraModelChanged);
            this.gameModel.QC();
        }

        /// <summary>
        /// GoFinalView runs only as PreTransition's onAllowed, either through HG.BB or handed to
        /// OD.DB&lt;SZ&gt;().AB, so the return value is not needed.
        /// </summary>
        public void PF()
        {
            this.PreTransition(this.GoFinalView);
        }

        public void QF()
        {
            this.cameraModel.DB(this.OnCameraModelChanged);
            this.gameModel.VC();
        }

        public void RF()
        {
            this.cameraModel.DB(this.OnCameraModelChanged);
            this.gameModel.XC();
        }

        public void ME(Action onComplete)
        {
            MC.EB(new Action(this.gameModel.TC))
                .GB(new Action(this.gameModel.SC))
                .HB(0.1f)
                .GB(onComplete)
                .FB(null);
        }

        /// <summary>
        /// Builds the place-cards view for a caller that drives the move itself. UC replaces KF's
        /// YC and OC calls, DoMove is skipped, and arrival goes through OnPlaceCardsViewReady,
        /// which does the same work as OnMovedToPlaceCards.
        /// </summary>
        public CJB CM()
        {
            this.controllerHide.GB();
            this.gameModel.UC(this.gameModel.CC);

            CJB viewNext = new CJB(
                this.gameModel.FC,
                this.gameModel.CC,
                this.gameModel.DC,
                this.OnPlaceCardsViewReady);
            this.helpControllerNext = viewNext;
            return viewNext;
        }

        public ASC DM()
        {
            this.controllerHide.GB();
            this.gameModel.UC(this.gameModel.EC);

            ASC viewNext = new ASC(
                this.gameModel.FC,
                this.gameModel.EC,
                this.gameModel.DC,
                this.OnStandViewReady);
            this.helpControllerNext = viewNext;
            return viewNext;
        }

        public GCB EM()
        {
            this.controllerHide.GB();
            this.gameModel.UC(this.gameModel.GC);

            GCB viewNext = new GCB(
                this.gameModel.GC,
                this.gameModel.DC,
                this.OnTitlesViewReady);
            this.helpControllerNext = viewNext;
            return viewNext;
        }

        public JSB FM()
        {
            this.controllerHide.GB();
            this.gameModel.UC(this.gameModel.JC);

            JSB viewNext = new JSB(
                this.gameModel.JC,
                this.OnFinalViewReady,
                this.gameModel.DC);
            this.helpControllerNext = viewNext;
            return viewNext;
        }

        public void GM()
        {
            this.controllerHide.GB();
            this.gameModel.TC();
            this.gameModel.SC();
        }

        /// <summary>
        /// The only builder whose view arrives through OnMovedToStats, which gives the view
        /// RestoreMainMenu instead of OnViewLeft.
        /// </summary>
        public RTB HM()
        {
            this.controllerHide.GB();
            this.gameModel.OC.ZB();

            RTB viewNext = new RTB(
                this.gameModel.IC,
                this.OnMovedToStats);
            this.helpControllerNext = viewNext;
            return viewNext;
        }

        /// <summary>
        /// Returns null when no view is pending, for example after arrival has cleared
        /// helpControllerNext.
        /// </summary>
        public EVD JE()
        {
            if (this.helpControllerNext == null)
            {
                return null;
            }

            return this.helpControllerNext.JE();
        }

        #endregion

        #region Methods

        protected override void BF()
        {
            this.confirmModel.JB();
            UJ.AB(this.controllerHide);
            UJ.AB(this.helpControllerNext);
            UJ.AB(this.gameModel);
        }

        /// <summary>
        /// Sets Unity's timeScale to 99 so scaled time runs 99 times faster. The callback given to
        /// NJ.AB(50f).BB restores 1 before calling action, so action runs at normal speed.
        /// </summary>
        [RF]
        private static void PlayActionCam(Action action)
        {
            Time.timeScale = 99f;
            NJ.AB(50f).BB(() => { Time.timeScale = 1f; action(); });
        }

        /// <summary>
        /// Arrival handler for HM's view. Unlike OnMovedToView it skips LHB.EB and gameModel.WC and
        /// passes the duration to gameModel.LC with OnStatsComplete.
        /// </summary>
        private void OnMovedToStats(float duration)
        {
            BD.YC.HB();
            this.confirmModel.HB();
            AK.AB(this.CheckForUpdate());
            this.helpControllerNext.KE(this.gameModel.KC, this.RestoreMainMenu);
            this.helpControllerNext = null;
            this.gameModel.LC(duration, this.OnStatsComplete);
        }

        private void OnCameraModelChanged()
        {
            this.gameModel.PC(() => OD.DB<KU>().CB());
        }

        /// <summary>
        /// Shared transition step. It hands the camera handler to CB, calls GB on the controller,
        /// stores the view so JE and the arrival handlers can reach it, calls confirmModel.JB and
        /// gameModel.ZC, then chains the view's OE, its ME, 0.1 and OnMoveComplete.
        /// </summary>
        private void DoMove(DCB viewNext)
        {
            this.cameraModel.CB(this.OnCameraModelChanged);
            this.controllerHide.GB();
            this.helpControllerNext = viewNext;
            BD.YC.HB();
            this.confirmModel.JB();
            this.gameModel.ZC();
            ES.MB.BD().WB(0f);

            MC.EB(new Action<Action>(this.helpControllerNext.OE))
                .GB(new Action<Action>(this.helpControllerNext.ME))
                .HB(0.1f)
                .GB(new Action(this.OnMoveComplete))
                .FB(null);
        }

        private void GoFinalView()
        {
            JSB viewNext = new JSB(
                this.gameModel.JC,
                this.OnMovedToFinal,
                this.gameModel.DC);
            this.gameModel.YC(this.gameModel.JC);
            this.gameModel.OC.YB();
            this.DoMove(viewNext);
        }

        /// <summary>
        /// Gate for transitions. When OD.DB&lt;CV&gt;().CB is true, onAllowed goes to HG.BB and the
        /// caller proceeds; otherwise BD.YC.HB runs, onAllowed goes to OD.DB&lt;SZ&gt;().AB, and
        /// the caller must stop.
        /// </summary>
        private bool PreTransition(Action onAllowed = null)
        {
            if (OD.DB<CV>().CB)
            {
                HG.BB(onAllowed);
                return true;
            }

            BD.YC.HB();
            OD.DB<SZ>().AB(onAllowed);

            return false;
        }

        /// <summary>
        /// Order matters: onArrived and KE both run before helpControllerNext is cleared, because
        /// KE is called on the stored view.
        /// </summary>
        private void OnMovedToView(float duration, Action onArrived)
        {
            LHB.EB(this);
            this.confirmModel.HB();
            AK.AB(this.CheckForUpdate());
            this.gameModel.WC(duration);
            onArrived();
            this.helpControllerNext.KE(this.gameModel.KC, this.OnViewLeft);
            this.helpControllerNext = null;
        }

        /// <summary>
        /// Downloads from GNB.JB at most once per two hours. Example: with the last check at 10:00
        /// UTC and now 11:30, the gap is 1.5 hours, under 2, so it ends at once; at 12:05 it
        /// downloads.
        /// </summary>
        private IEnumerator CheckForUpdate()
        {
            DateTime lastCheck = JPB.RB.BC;
            if (DateTime.UtcNow - lastCheck < TimeSpan.FromHours(2.0))
            {
                yield break;
            }

            WWW updateTest = new WWW(GNB.JB);
            yield return updateTest;

            // When JK.CB returns false for the error text, the coroutine ends before the try, so
            // BC keeps its old time and the next call downloads again.
            if (!JK.CB(updateTest.error))
            {
                yield break;
            }

            try
            {
                Match match = Regex.Match(updateTest.text, "\\d+\\.\\d+\\.\\d+\\.\\d+");
                if (!match.Success)
                {
                    // The finally block still runs on this exit, so a page without a version also
                    // restarts the two-hour window and leaves CC unchanged.
                    yield break;
                }

                JPB.RB.CC = new Version(match.Value);
            }
            catch
            {
                // Any exception, such as a group too large for Version's Int32 parse, stores
                // GNB.RB instead.
                JPB.RB.CC = GNB.RB;
            }
            finally
            {
                // Remember when was the last time checking for a version
                JPB.RB.BC = DateTime.UtcNow;
            }
        }

        private void OnMovedToPlaceCards(float duration)
        {
            this.OnMovedToView(duration, this.gameModel.OC.OB);
        }

        private void OnMovedToStand(float duration)
        {
            this.OnMovedToView(duration, this.gameModel.OC.QB);
        }

        private void OnMovedToTitles(float duration)
        {
            this.OnMovedToView(duration, this.gameModel.OC.RB);
        }

        private void OnMovedToWaiting(float duration)
        {
            this.OnMovedToView(duration, this.gameModel.OC.SB);
        }

        private void OnPlaceCardsViewReady(float duration)
        {
            this.OnMovedToView(duration, this.gameModel.OC.OB);
        }

        private void OnStandViewReady(float duration)
        {
            this.OnMovedToView(duration, this.gameModel.OC.QB);
        }

        private void OnTitlesViewReady(float duration)
        {
            this.OnMovedToView(duration, this.gameModel.OC.RB);
        }

        private void OnFinalViewReady(float duration)
        {
            this.OnMovedToView(duration, this.gameModel.OC.TB);
        }

        private void RestoreMainMenu()
        {
            this.controllerHide.DB(10f);
        }

        /// <summary>
        /// Sets the flag that LE tests, so an LE after stats takes the MC branch.
        /// </summary>
        private void OnStatsComplete()
        {
            JPB.VB.VB = true;
            this.gameModel.OC.LB();
        }

        /// <summary>
        /// Calls LE on helpControllerNext, so it depends on the view still being stored when the
        /// OE/ME chain finishes.
        /// </summary>
        private void OnMoveComplete()
        {
            this.gameModel.AD();
            this.helpControllerNext.LE();
        }

        private void OnMovedToFinal(float duration)
        {
            this.OnMovedToView(duration, this.gameModel.OC.TB);
        }

        /// <summary>
        /// Leave callback for every view except stats. It hands the camera handler back to DB,
        /// calls BD.YC.IB, and calls the controller's DB with 10, the counterparts of DoMove's CB
        /// and GB calls.
        /// </summary>
        private void OnViewLeft()
        {
            this.cameraModel.DB(this.OnCameraModelChanged);
            BD.YC.IB();
            this.controllerHide.DB(10f);
        }
        #endregion
    }
}
