/*
 * Drives a career screen for one event binder type: it enters the screen, runs a chain of prompt,
 * unlock, reward and progress checks, and shows a progress message. It also reacts to level
 * changes, career-chance events and view restarts. Steps are chained through MC and LJ callbacks,
 * and each check either calls its continue action or closes the screen and calls its exception
 * action instead. The constructor subscribes to router, controller and view events, and Dispose
 * removes those subscriptions and releases the owned objects. The level-change handler on
 * MOB.QB.TB is removed while work is in progress and added back when that work ends.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OMC : DBB, IDisposable
    {
        private readonly JKD router;
        private readonly ERC careerChanceController;
        private readonly VYB eventBinderType;
        private readonly THB levelController;
        private readonly Action onDisable;
        private readonly SNC confetti;
        private readonly Action onSystemClickEvent;
        private readonly Action onSystemClickBinder;
        private readonly FRB careerProgressController;
        private readonly GOC view;
        /// <summary>
        /// Created fresh by each OnCareerChance and released in OnCareerChanceFinished and Dispose.
        /// </summary>
        private VNC careerChanceSequence;
        /// <summary>
        /// Opened on each entry through MH or TF and released in Close.
        /// </summary>
        private TGB binderScope;

        public OMC(VYB inEventBinderType, GOC inView, SNC inConfetti, ERC inCareerChanceController,
            FRB inCareerProgressController, JKD inRouter, Action inOnDisable, Action inOnSystemClickEvent,
            Action inOnSystemClickBinder)
        {
            this.eventBinderType = inEventBinderType;
            this.onSystemClickEvent = inOnSystemClickEvent;
            this.onSystemClickBinder = inOnSystemClickBinder;
            this.careerChanceController = inCareerChanceController;
            this.careerProgressController = inCareerProgressController;
            this.router = inRouter;
            this.onDisable = inOnDisable;
            this.view = inView;
            this.confetti = inConfetti;

            // Close is registered here and again in OnCareerChanceFinished; Dispose removes it
            // through KB.
            this.router.NB(this.Close);
            this.levelController = new THB("CareerLevelController");
            // Both controllers report into the same handler, so a career chance from either source
            // starts the same sequence.
            inCareerChanceController.KB += this.OnCareerChance;
            inCareerProgressController.MB += this.OnCareerChance;
            inView.SB += this.OnViewRestart;
        }

        public void Dispose()
        {
            if (this.router != null)
            {
                this.router.KB(this.Close);
            }

            SJ.AB(this.levelController);
            SJ.AB(this.view);
            SJ.AB(this.careerChanceSequence);
            this.careerChanceController.KB -= this.OnCareerChance;
            this.careerProgressController.MB -= this.OnCareerChance;
            this.view.SB -= this.OnViewRestart;

            // Removing a handler that is not attached does nothing for a C# delegate, so this is
            // harmless when the handler was already removed.
            this.UnsubscribeLevelChanged();
        }

        /// <summary>
        /// This entry path waits for the view's TB transition before running the checks.
        /// inFinishAction sits after RunChecks in the chain, so it runs only when every check
        /// continues, not when a check closes the screen.
        /// </summary>
        public void MH(Action inFinishAction)
        {
            this.binderScope = KGB.JGB.BB(this.eventBinderType);
            this.TrackBinder();
            NZB.LZB.ZC(this.eventBinderType);
            YJ.AB(
                this.view.TB(
                    () =>
                    {
                        this.UpdateMessage();
                        this.view.BC();
                        this.careerProgressController.OB();
                        // The 0.5 delay comes before RunChecks. The final block turns on
                        // level-change handling only after every check has passed.
                        MC.CB(0.5f)
                            .GB(new Action<Action, Action>(this.RunChecks))
                            .GB(
                                () =>
                                {
                                    BD.YC.IB();
                                    this.router.OB();
                                    this.SubscribeLevelChanged();
                                    this.levelController.EB(0.5f, 10f);
                                    this.ResetCareerChanceIfMaxed();
                                    this.view.AC(1.5f);
                                    inFinishAction();
                                })
                            .FB(null);
                    }));
        }

        /// <summary>
        /// This is the second entry path, with no view transition. The level controller starts at
        /// once, the checks run after a 1.0 delay, and then the message, a 0.3 wait, the confetti
        /// and OnEntered follow in that order.
        /// </summary>
        public void TF()
        {
            this.binderScope = KGB.JGB.BB(this.eventBinderType);
            this.TrackBinder();
            NZB.LZB.ZC(this.eventBinderType);
            this.levelController.EB(0.5f, 10f);
            this.view.XB();
            this.careerProgressController.QB();

            MC.CB(1.0f)
                .GB(new Action<Action, Action>(this.RunChecks))
                .GB(this.UpdateMessage)
                .HB(0.3f)
                .GB(this.confetti.KB)
                .GB(this.OnEntered)
                .FB(null);
        }

        /// <summary>
        /// Runs view.ZB, then careerProgressController.RB, waits 0.1 and then calls inAction.
        /// </summary>
        public void JE(Action inAction)
        {
            MC.EB(this.view.ZB).GB(this.careerProgressController.RB).HB(0.1f).GB(inAction).FB(null);
        }

        /// <summary>
        /// Maps the binder type to one JTD flag: VYB.BB sets CB, VYB.CB sets DB, and any other
        /// value, VYB.AB included, sets BB.
        /// </summary>
        public JTD GE()
        {
            switch (this.eventBinderType)
            {
                case VYB.BB:
                    return new JTD
                    {
                        CB = true
                    };

                case VYB.CB:
                    return new JTD
                    {
                        DB = true
                    };

                default:
                    return new JTD
                    {
                        BB = true
                    };
            }
        }

        /// <summary>
        /// When MOB.SB.CB is false the chain continues at once. Otherwise one item is taken with
        /// FB, its BB is stored on MOB.QB cast to MGB, and it is shown through YUB.QB, whose
        /// callback continues the chain 0.5 later.
        /// </summary>
        private void ShowPendingReward(Action inAction)
        {
            if (!MOB.SB.CB)
            {
                inAction();
                return;
            }

            var item = MOB.SB.FB();
            ((MGB) MOB.QB).SB = item.BB;

            YUB.QB(item.BB,
                () =>
                {
                    OHB.GB.FB.GB();
                    LJ.AB(0.5f).BB(inAction);
                });
        }

        private void UpdateCareerProgress(Action inAction)
        {
            var level = MOB.QB.YB.JD;
            var changed = this.careerChanceController.PB(level);
            // The |= operator on bool does not short-circuit, so the progress controller's SB runs
            // even when the chance controller already reported a change.
            changed |= this.careerProgressController.SB(level, this.OnProgressChanged);
            if (!changed)
            {
                inAction();
                return;
            }

            // Only when something changed is the level written back through LD, one second later,
            // together with this binder type.
            LJ.AB(1.0f).BB(delegate
            {
                MOB.QB.YB.LD(level, this.eventBinderType);
                inAction();
            });
        }

        /// <summary>
        /// GB is called only after DB reports a pending item. A request naming a different binder
        /// type closes this screen and takes the exception path; a matching or absent request
        /// continues the chain.
        /// </summary>
        private void CheckRequestedBinder(Action inAction, Action inExceptionAction)
        {
            if (!MOB.SB.DB)
            {
                inAction();
                return;
            }

            var item = MOB.SB.GB();
            if (item.BB == this.eventBinderType)
            {
                inAction();
                return;
            }

            this.onSystemClickBinder();
            this.Close();
            inExceptionAction();
        }

        /// <summary>
        /// The order matters. Both prompt checks can close the screen, so they run before unlocks,
        /// rewards and progress are shown, and the requested-binder check runs last. The steps
        /// after a check are reached only through the inAction that check calls.
        /// </summary>
        private void RunChecks(Action inAction, Action exceptionAction)
        {
            BD.YC.HB();
            MC.EB(new Action<Action, Action>(this.CheckFirstPrompt))
                .GB(new Action<Action, Action>(this.CheckSecondPrompt))
                .GB(new Action<Action>(this.ShowNewUnlocks))
                .GB(new Action<Action>(this.ShowPendingReward))
                .GB(new Action<Action>(this.UpdateCareerProgress))
                .GB(new Action<Action, Action>(this.CheckRequestedBinder))
                .GB(inAction)
                .FB(exceptionAction);
        }

        private void ShowNewUnlocks(Action inAction)
        {
            // An empty id array skips VMC.DB and continues at once.
            var unlockedIds = NZB.KZB.DB();
            if (unlockedIds.Length == 0)
            {
                inAction();
                return;
            }

            VMC.DB(unlockedIds, inAction);
        }

        /// <summary>
        /// IC is set before Close, so this prompt is taken at most once. When IC is already true,
        /// or UYB.FC returns false, the chain continues.
        /// </summary>
        private void CheckFirstPrompt(Action inAction, Action inExceptionAction)
        {
            if (MOB.RB.IC)
            {
                inAction();
                return;
            }

            if (!UYB.FC())
            {
                inAction();
                return;
            }

            this.onSystemClickBinder();
            MOB.RB.IC = true;
            this.Close();
            inExceptionAction();
        }

        private void CheckSecondPrompt(Action inAction, Action inExceptionAction)
        {
            // The second prompt is skipped once either flag is set, so after the first prompt has
            // been taken this one never runs.
            if (MOB.RB.JC || MOB.RB.IC)
            {
                inAction();
                return;
            }

            if (!UYB.CC())
            {
                inAction();
                return;
            }

            this.onSystemClickBinder();
            MOB.RB.JC = true;
            this.Close();
            inExceptionAction();
        }

        /// <summary>
        /// A chance of exactly 1000 is the same value UpdateMessage answers with its tap-to-enter
        /// text; at that value the chance controller is reset through RB(0).
        /// </summary>
        private void ResetCareerChanceIfMaxed()
        {
            if (MOB.QB.AC == 1000)
            {
                this.careerChanceController.RB(0);
            }
        }

        private void SubscribeLevelChanged()
        {
            MOB.QB.TB += this.OnLevelChanged;
        }

        /// <summary>
        /// Tears down in a fixed order. The scope and the level controller are released and the
        /// level-change handler is removed before onDisable and the router calls run, and the
        /// view's UB transition with onSystemClickEvent runs last.
        /// </summary>
        private void Close()
        {
            BD.YC.HB();
            SJ.AB(this.binderScope);
            OHB.GB.HB();
            this.levelController.GB();
            this.UnsubscribeLevelChanged();

            this.onDisable();
            this.router.MB(null);
            this.router.JB();

            this.careerProgressController.PB();

            YJ.AB(this.view.UB(this.onSystemClickEvent));
        }

        /// <summary>
        /// Stops the same handlers as Close but keeps the binder scope open. It resets the
        /// controllers, view and confetti, then continues in OnRestarted through KU.BB.YB.
        /// </summary>
        private void OnViewRestart()
        {
            BD.YC.HB();
            OHB.GB.HB();
            this.UnsubscribeLevelChanged();

            this.router.MB(null);
            this.careerChanceController.VB();
            this.careerProgressController.PB();
            this.view.VB();
            this.view.YB();
            this.confetti.LB();
            VKD.GB();
            KU.BB.YB(this.OnRestarted);
        }

        /// <summary>
        /// The handler removes itself before running the checks, so a level change during the chain
        /// cannot start a second chain. It is added back only when the chain completes.
        /// </summary>
        private void OnLevelChanged(int level)
        {
            this.UnsubscribeLevelChanged();
            this.view.YB();
            this.UpdateMessage();

            MC.EB(new Action<Action, Action>(this.RunChecks))
                .GB(
                    () =>
                    {
                        BD.YC.IB();
                        this.SubscribeLevelChanged();
                        this.view.AC(1.5f);
                    })
                .FB(null);
        }

        /// <summary>
        /// Restores what OnCareerChance switched off: tracking, the level controller, the view, the
        /// message, the Close registration on the router and the level-change handler.
        /// </summary>
        private void OnCareerChanceFinished()
        {
            this.TrackBinder();
            SJ.AB(this.careerChanceSequence);
            this.levelController.EB(0.5f, 10f);
            XLC.LB(MB.NB);
            BD.YC.IB();
            this.careerProgressController.OB();
            this.view.BC();
            this.view.AC(1.5f);
            this.ResetCareerChanceIfMaxed();
            this.UpdateMessage();
            this.router.NB(this.Close);
            this.SubscribeLevelChanged();
        }

        private void OnProgressChanged()
        {
            this.view.WB();
            this.view.VB();
        }

        /// <summary>
        /// Handles events from both controllers. It stops level tracking and the level controller,
        /// maps the chance to a role with UYB.VB, and plays a new VNC whose end calls
        /// OnCareerChanceFinished.
        /// </summary>
        private void OnCareerChance(int inCareerChance)
        {
            BD.YC.HB();
            OHB.GB.HB();
            this.levelController.GB();
            this.UnsubscribeLevelChanged();
            var role = UYB.VB(inCareerChance);
            this.careerChanceSequence = new VNC(this.OnCareerChanceFinished, this.router, role, this.confetti);
            // After the sequence's MB and a 0.1 wait, the controllers and the view are reset
            // before the sequence's LB is called.
            MC.EB(this.careerChanceSequence.MB)
                .HB(0.1f)
                .GB(
                    () =>
                    {
                        this.careerChanceController.VB();
                        this.careerProgressController.PB();
                        this.view.VB();
                        this.view.YB();
                        this.careerChanceSequence.LB();
                    })
                .FB(null);
        }

        private void UnsubscribeLevelChanged()
        {
            MOB.QB.TB -= this.OnLevelChanged;
        }

        /// <summary>
        /// The chosen name fills the {0} in "{0} Binder": VYB.AB gives Club, VYB.BB gives National,
        /// VYB.CB gives International, and any other value gives Unknown.
        /// </summary>
        private void TrackBinder()
        {
            var binderName = "Unknown";
            if (this.eventBinderType == VYB.AB)
            {
                binderName = "Club";
            }
            else if (this.eventBinderType == VYB.BB)
            {
                binderName = "National";
            }
            else if (this.eventBinderType == VYB.CB)
            {
                binderName = "International";
            }

            KGB.EB(HK.BB("{0} Binder", binderName));
        }

        /// <summary>
        /// Worked example: with maxCareerChance 5000 and chance 4200, deltaChance is 800. The
        /// close-to-unlock text is used when KUB.AB gives 0.8 or more, and the keep-going text
        /// otherwise; both are filled with 800. A chance of exactly 1000 is checked first and takes
        /// priority over every other case.
        /// </summary>
        private void UpdateMessage()
        {
            var levelThreshold = MOB.QB.YB.ID.LC;
            var maxCareerChance = UYB.HC;
            var chance = MOB.QB.AC;
            var centerRate = KUB.AB(chance, levelThreshold, maxCareerChance);
            var deltaChance = maxCareerChance - chance;

            string message;
            if (chance == 1000)
            {
                message = "Tap any event to enter. Good luck!";
            }
            else if (deltaChance <= 0)
            {
                message = "You did it! You unlocked every event. Nice work!";
            }
            else if (centerRate >= 0.8f)
            {
                message = HK.BB("You're so close! Your next event unlocks in {0:n0}R.", deltaChance);
            }
            else
            {
                message = HK.BB("Your next event unlocks in {0:n0}R. Keep going!", deltaChance);
            }

            this.view.DC(message);
        }

        /// <summary>
        /// OHB.GB.IB receives 4 and TrackBinder. The remaining calls enable the router,
        /// level-change handling and the view.
        /// </summary>
        private void OnEntered()
        {
            BD.YC.IB();
            OHB.GB.IB(4f, this.TrackBinder);
            this.router.OB();
            this.SubscribeLevelChanged();
            this.ResetCareerChanceIfMaxed();
            this.view.AC(1.5f);
        }

        private void OnRestarted()
        {
            this.router.OB();
            this.careerProgressController.OB();
            this.view.BC();
            // Unlike the other entry endings, the view's AC gets 0 here instead of 1.5.
            this.view.AC(0);
            this.ResetCareerChanceIfMaxed();
            this.UpdateMessage();
            this.confetti.KB();
            this.SubscribeLevelChanged();
            BD.YC.IB();
        }
    }
}
