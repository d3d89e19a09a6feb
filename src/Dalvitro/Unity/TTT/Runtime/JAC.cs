/*
 * Drives a match as a chain of MC sequences over view-model steps: preview in WC, tutorial setup
 * in XC and SC, a challenge in ZC, play setup in BD, and pause handling. Subclasses supply NC, PC
 * and UC and may override the empty hooks. Several sequences call BD.YC.HB first and queue
 * BD.YC.IB last. Resuming goes through cachedResumeAction, which starts as HandleResumeGame and
 * switches to HandleResume once play has started.
 */
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.TTT.DTO;
using P31.ThreadSafe;
using Lanrimex.Core;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Base controller of the match flow: preview, tutorial, play and pause.
    /// </summary>
    public abstract class JAC : IDisposable
    {
        private readonly QAC context;
        private readonly AIB timedEventController;
        #region Callbacks
        protected readonly Action CB;
        private readonly Action pauseWithInactiveMenusCallback;
        private readonly Action pauseWithMenusCallback;
        private bool isDisposed;
        private VY pauseController;
        #endregion
        #region View model 
        protected LDC HB;
        /// <summary>
        /// Starts as HandleResumeGame and is replaced by HandleResume in HandleStartGame or
        /// CompleteResumeGame. As a result, only a resume before play begins starts the game.
        /// </summary>
        private Action cachedResumeAction;
        protected QKC JB;
        private XR tutorialViewModel;
        protected WDC LB;
        #endregion

        protected abstract void NC();

        protected abstract void PC();

        protected abstract void UC();

        #region Construction

        protected JAC(QAC context,
            Action pauseWithMenusCallback, 
            Action pauseWithInactiveMenusCallback,
            Action gameCompletedAction)
        {
            this.context = context;
            this.pauseWithMenusCallback = pauseWithMenusCallback;
            this.pauseWithInactiveMenusCallback = pauseWithInactiveMenusCallback;
            CB = gameCompletedAction;
            timedEventController = new AIB("TimedEventController");
            cachedResumeAction = HandleResumeGame;
        }
        #endregion
        #region Methods        
        #region Life cycle

        public void Dispose()
        {
            // The flag makes repeat calls return early, so PC and the releases run at most once.
            if (isDisposed)
            {
                return;
            }
            isDisposed = true;

            // PC runs before the members below are released, while they still exist.
            PC();

            UJ.AB(tutorialViewModel);
            UJ.AB(timedEventController);
            UJ.AB(HB);
            UJ.AB(LB);
            UJ.AB(pauseController);
            UJ.AB(JB);
        }
        
        #endregion

        /// <summary>
        /// Begins the preview.
        /// </summary>
        /// <param name="completionHandler">The completion handler.</param>
        public void WC(Action completionHandler)
        {
            // The sequence ends in HandleStartGame, which starts play and switches
            // cachedResumeAction.
            MC.EB(LB.YC)
                .GB(LB.NC)
                .GB(TC)
                .GB(LB.KC)
                .GB(LB.QC)
                .GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB)
                .DB(HB.UD)
                .GB(LB.ED)
                .GB(HandleStartGame)
                .FB(null);
        }

        public void XC(Action menuAction)
        {
            // SC uses tutorialViewModel, so XC must run before SC.
            tutorialViewModel = ES.MB.EE();

            MC.EB(LB.VC)
                .HB(0.1f)
                .GB(menuAction)
                .FB(null);
        }

        public void YC(OUD controlUpdate)
        {
            LB.VC();
            LB.ZC(controlUpdate);
        }

        public void ZC(PUD challengeResult)
        {
            SDC controller = new SDC(challengeResult);
            
            // The new QKC gets CB as the completion action and DD and CD for its pause paths. A
            // later ZC call replaces JB.
            JB = new QKC(controller, CB, DD, CD);
            
            XB sequence = MC.EB(JB.KE).HB(0.1f);
            sequence.GB(ResetCamera)
                .GB(JB.JE)
                .GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB)
                .FB(null);

            NJ.AB(0.2f).BB(MLD.JB);
        }

        public void AD(XTD challengeReview)
        {
            challengeReview.KB = LB.CD();
            // JB is only set by ZC, so before any challenge the review receives null here.
            challengeReview.JB = JB == null 
                ? null 
                : JB.HE();
        }

        protected virtual void OC()
        {
        }

        protected virtual void QC()
        {
        }

        protected void BD()
        {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            
            LB.XC();
            QC();
            
            // Set camera
            HB.TD(null);

            // Pause
            IBC gameContext = IBC.KB(context);
            VVB gameContextParameters = new VVB(gameContext, null);
            // Passes true for inactive menus and wires in CD, DD and HandlePauseStart, so the
            // pause controller's callbacks lead back into this class.
            pauseController = OD.DB<AZ>()
                .CreatePause(gameContextParameters,
                             /* inactive menus? */ true, 
                             new GW(),
                             CD, 
                             DD,
                             HandlePauseStart);

            // pauseController.SI and LB.WC are given together as a single Action<Action> array
            // step after TI.
            MC.EB(pauseController.TI)
                .EB(new Action<Action>[] { pauseController.SI, LB.WC })
                .GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB)
                .FB(null);
        }

        protected void CD()
        {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            // CD and DD differ only in which constructor callback they invoke after BD.YC.HB.
            pauseWithInactiveMenusCallback();
        }

        protected void DD()
        {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            pauseWithMenusCallback();
        }

        protected virtual void RC()
        {
        }

        protected virtual void SC()
        {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            
            UC();
            tutorialViewModel.WB(0f);
            NC();

            // Camera steps: HB.TD, a delay, JB.KE, a further delay, then RaiseCamera lifts by 0.4
            // where ZC's ResetCamera uses 0.
            XB sequence = MC.EB(HB.TD)
                .HB(0.1f)
                .GB(JB.KE)
                .HB(0.3f);

            sequence.GB(RaiseCamera)
                .GB(LB.LC)
                .GB(JB.JE)
                .GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB)
                .FB(null);
        }
        
        protected virtual void TC()
        {
        }

        #region Pause
        
        private void HandlePauseStart()
        {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
            // HandlePauseComplete disposes pauseController, and only BD creates one.
            pauseController.ZI(HandlePauseComplete);
            MC.EB(LB.AD)
                .GB(Dalvitro.Unity.TTT.Runtime.BD.YC.IB)
                .GB(cachedResumeAction)
                .FB(null);
        }

        /// <summary>
        /// Used for resumes after play has started. It ends in HB.VD instead of HB.SD and does not
        /// call OC again.
        /// </summary>
        private void HandleResume()
        {
            RC();
            HB.WD();
            MC.EB(LB.ED).GB(CompleteResume).FB(null);
        }
        
        /// <summary>
        /// The first resume before play has begun finishes like HandleStartGame: it calls HB.SD and
        /// OC and switches to HandleResume.
        /// </summary>
        private void HandleResumeGame()
        {
            HB.WD();
            MC.EB(LB.ED).GB(CompleteResumeGame).FB(null);
        }

        private void HandleStartGame()
        {
            // Makes the same EB(0.5f, null) call on the shared timed event controller as
            // HandlePauseComplete.
            timedEventController.EB(0.5f, null);
            LB.FD();
            HB.SD();
            OC();
            cachedResumeAction = HandleResume;
        }

        private static void ResetCamera()
        {
            KLD.AB(0f, 0f, 0.6f, null, 0f, null, null);
        }

        private static void RaiseCamera()
        {
            KLD.AB(0f, 0.4f, 0.6f, null, 0f, null, null);
        }
        
        private void HandlePauseComplete()
        {
            UJ.AB(pauseController);
            timedEventController.EB(0.5f, null);
        }

        private void CompleteResume()
        {
            LB.FD();
            HB.VD();
        }

        private void CompleteResumeGame()
        {
            LB.FD();
            HB.SD();
            OC();
            cachedResumeAction = HandleResume;
        }

        #endregion

        #endregion
    }
}
