/*
 * Runs the career screen: it builds the career view, music and controller once, then routes the
 * view's button callbacks into sessions for the SZB.AB, SZB.BB and SZB.CB tiers, a summary or the
 * profile. Only one activity is held in activeSession at a time, and each close path disposes it
 * and restores music, controller and stage input through OnSessionClosed or a sibling. Leave is
 * registered on the stage by ME and OnSessionClosed and removed by Cleanup. Progress events are
 * subscribed in OnEntered and unsubscribed in Cleanup, which either KE's exit callback or Dispose
 * runs.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Runtime;
    using Dalvitro.Unity.Audio;
    using Dalvitro.Unity.TTT.DTO;
    using System;
    using System.Collections.Generic;
    using TextBox;
    using UnityEngine;

    /// <summary>
    /// Holds the career view, shared transition and the current session, slow-down popup and level
    /// so Cleanup can dispose whatever is still alive.
    /// </summary>
    public sealed class ASC : DCB, IDisposable, ECB
    {
        private readonly GLD stage;
        private readonly BU music;
        private readonly UIB controller;
        private readonly POC transition;
        private readonly Action<float> exitCallback;
        private readonly FSC careerView;
        private ZBB activeSession;
        private bool isExiting;
        private PW slowDown;
        private CSB careerLevel;

        /// <summary>
        /// The transition is passed to the view and to every session, so they all share one
        /// transition object that Cleanup disposes.
        /// </summary>
        public ASC(QD root, NLD settings, GLD stage, Action<float> exitCallback)
        {
            this.stage = stage;
            this.exitCallback = exitCallback;
            this.music = OD.DB<BU>();
            this.controller = new UIB("CareerController");
            this.transition = new POC(null, null, null);
            this.careerView = new FSC(root, this.transition, settings, stage, new Action(this.OpenSummary), new Action(this.OpenProfile), new Action(this.OpenClub), new Action(this.OpenNational), new Action(this.OpenInternational), new Func<string>(this.GetGreeting));
        }

        /// <summary>
        /// Later calls are ignored once an exit has started; Cleanup and the caller's onComplete
        /// run only after the view's exit to target finishes.
        /// </summary>
        public void KE(ORC target, Action onComplete)
        {
            if (this.isExiting)
            {
                return;
            }

            this.isExiting = true;
            this.careerView.YB(target, delegate
            {
                this.Cleanup();
                onComplete();
            });
        }

        public void LE()
        {
            LHB.EB(this);
            this.careerView.WB(this.OnEntered);
        }

        /// <summary>
        /// Music JB then IB is the same pair CreateSession uses before showing the view.
        /// </summary>
        public void EJ(Action onComplete)
        {
            LHB.EB(this);
            this.music.JB();
            this.music.IB();
            this.careerView.BC(onComplete);
            this.careerView.AC();
        }

        public void HF(Action onComplete)
        {
            LHB.EB(this);
            this.music.HB();
            // After the view finishes, controller input and the stage are re-enabled in the
            // callback, and onComplete runs before the stage resumes.
            this.careerView.BC(delegate
            {
                this.careerView.IC();
                this.controller.EB(0.5f, 10f);
                onComplete();
                this.stage.OB(0f, BD.YC.IB);
            });
        }

        /// <summary>
        /// When an exit is under way its completion callback already calls Cleanup, so it is
        /// skipped here to avoid disposing twice.
        /// </summary>
        public void Dispose()
        {
            if (this.isExiting)
            {
                return;
            }

            this.Cleanup();
        }

        /// <summary>
        /// Builds the session without starting it; the caller receives the LNC and drives it,
        /// unlike OpenClub, which plays the opening sequence itself.
        /// </summary>
        public LNC FJ()
        {
            return this.CreateSession(SZB.AB, RZB.WB(), (PZB x) => DSB.OB(x), (CSB x) => this.CreateClubTracker(x), () => this.GetClubBinder());
        }

        public LNC GJ()
        {
            return this.CreateSession(SZB.CB, RZB.XB(), (PZB x) => DSB.PB(x), (CSB x) => this.CreateInternationalTracker(x), () => this.GetInternationalBinder());
        }

        public LNC HJ()
        {
            return this.CreateSession(SZB.BB, RZB.YB(), (PZB x) => DSB.QB(x), (CSB x) => this.CreateNationalTracker(x), () => this.GetNationalBinder());
        }

        public void IJ()
        {
            this.OpenClub();
        }

        public void JJ()
        {
            this.OpenInternational();
        }

        public void KJ()
        {
            this.OpenNational();
        }

        public void ME(Action onComplete)
        {
            this.stage.NB(this.Leave);
            this.careerView.FC();
            this.UpdateLocks();
            this.transition.MB(onComplete);
        }

        /// <summary>
        /// Falls back to an EVD with Workbench set both when no session is open and when the
        /// session returns null.
        /// </summary>
        public EVD JE()
        {
            if (this.activeSession == null)
            {
                return new EVD
                {
                    Workbench = true
                };
            }

            return this.activeSession.JE() ?? new EVD
            {
                Workbench = true
            };
        }

        public void OE(Action onComplete)
        {
            this.careerView.GC(onComplete);
        }

        /// <summary>
        /// levels must be non-empty: the level is built from its last entry, so an empty list
        /// throws. The binder gets an RQC built from the same progress value as the level before
        /// the session opens.
        /// </summary>
        private void StartLevel(SZB tier, IList<PZB> levels, Func<PZB, DSB> createLevel, Func<CSB, DPC> createTracker, Func<BSC> getBinder)
        {
            this.music.JB();
            this.controller.GB();
            int progress = JPB.QB.YB.HD;
            this.careerLevel = new CSB(createLevel.Invoke(levels[levels.Count - 1]), progress);
            DPC tracker = createTracker(this.careerLevel);
            BSC binder = getBinder();
            binder.NB = new RQC(progress, levels);
            this.OpenSession(tier, tracker, binder, this.careerLevel);
        }

        /// <summary>
        /// Sets binder.NB before creating the level, whereas StartLevel does the reverse; both read
        /// progress once so the two agree.
        /// </summary>
        private LNC CreateSession(SZB tier, IList<PZB> levels, Func<PZB, DSB> createLevel, Func<CSB, DPC> createTracker, Func<BSC> getBinder)
        {
            BD.YC.HB();
            this.music.JB();
            this.music.IB();
            this.controller.GB();
            int progress = JPB.QB.YB.HD;
            BSC binder = getBinder();
            binder.NB = new RQC(progress, levels);
            this.careerLevel = new CSB(createLevel.Invoke(levels[levels.Count - 1]), progress);
            this.careerView.BC(null);
            this.careerView.AC();
            this.careerView.TB.EC();
            DPC tracker = createTracker(this.careerLevel);
            // The second callback disposes the tracker before OnSessionClosed so the tracker does
            // not outlive its session.
            LNC session = new LNC(tier, tracker, this.transition, binder, this.careerLevel, this.stage, delegate
            {
                this.careerView.DC();
            }, delegate
            {
                UJ.AB(tracker);
                this.OnSessionClosed();
            }, delegate
            {
                this.careerView.CC(this.careerView.VB);
            });
            this.activeSession = session;
            return session;
        }

        /// <summary>
        /// Relies on SZB ordering: the first flag is true while the reached tier is below SZB.BB,
        /// the second while below SZB.CB.
        /// </summary>
        private void UpdateLocks()
        {
            this.careerView.TB.MC(JPB.QB.XB < SZB.BB, JPB.QB.XB < SZB.CB);
        }

        private void OpenSummary()
        {
            BD.YC.HB();
            this.music.JB();
            this.controller.GB();
            this.stage.MB(null);
            this.careerView.AC();
            // MRC is stored in activeSession like a tier session, so OnSessionClosed and Cleanup
            // dispose it the same way.
            MRC summary = new MRC(this.careerView.UB, this.careerView.DC, this.OnSessionClosed);
            summary.PH();
            this.activeSession = summary;
        }

        /// <summary>
        /// Stops input and music before handing off, and passes 0.6 seconds to the exit callback.
        /// </summary>
        private void Leave()
        {
            BD.YC.HB();
            this.music.JB();
            this.controller.GB();
            this.stage.JB();
            this.careerView.XB();
            this.exitCallback.Invoke(0.6f);
        }

        private void OpenClub()
        {
            // Setting this flag moves GetGreeting past the "open the Club binder" prompt. The Club
            // tier is started without the tier check the other two use.
            JPB.RB.UB = true;
            this.StartLevel(SZB.AB, RZB.WB(), (PZB x) => DSB.OB(x), (CSB x) => this.CreateClubLevelTracker(x), () => this.GetClubLevelBinder());
        }

        private void Cleanup()
        {
            // The stage is guarded against null here, though other members use it without a check.
            if (this.stage != null)
            {
                this.stage.KB(this.Leave);
            }

            // Each field is handed to UJ.AB even if it was never created, such as slowDown when no
            // popup was shown.
            JPB.QB.TB -= this.OnProgressChanged;
            UJ.AB(this.controller);
            UJ.AB(this.slowDown);
            UJ.AB(this.careerLevel);
            UJ.AB(this.transition);
            UJ.AB(this.careerView);
            UJ.AB(this.activeSession);
        }

        private void OpenProfile()
        {
            BD.YC.HB();
            // The profile is not a session, so activeSession is cleared; OnProfileClosed restores
            // music, controller and view.
            this.activeSession = null;
            this.music.JB();
            this.controller.GB();
            this.careerView.ZB();
            SU.BB.ZB(this.OnProfileClosed);
        }

        private void OpenInternational()
        {
            SZB tier = SZB.CB;
            this.TryOpenTier(RZB.XB(), tier, (PZB x) => DSB.PB(x), (CSB x) => this.CreateInternationalLevelTracker(x), () => this.GetInternationalLevelBinder(), this.OpenInternational);
        }

        private void OpenNational()
        {
            SZB tier = SZB.BB;
            this.TryOpenTier(RZB.YB(), tier, (PZB x) => DSB.QB(x), (CSB x) => this.CreateNationalLevelTracker(x), () => this.GetNationalLevelBinder(), this.OpenNational);
        }

        /// <summary>
        /// Re-evaluates the tier lock flags and refreshes the view whenever progress changes.
        /// </summary>
        private void OnProgressChanged(int value)
        {
            this.UpdateLocks();
            this.careerView.LC();
        }

        /// <summary>
        /// Resumes the stage before disposing the popup, which TryOpenTier created.
        /// </summary>
        private void OnSlowDownClosed()
        {
            this.stage.OB(0f, BD.YC.IB);
            this.careerView.IC();
            UJ.AB(this.slowDown);
        }

        /// <summary>
        /// Checks conditions from most to least advanced, and the first match wins. Example: with
        /// RZB.FC and RZB.EC false, the reached tier equal to SZB.BB and a stored name, the result
        /// is "{0}, you're a National star. Keep going!" with the player name in place of {0}.
        /// </summary>
        private string GetGreeting()
        {
            bool hasName = JPB.VB.TB;
            string playerName = JPB.VB.UB;
            if (RZB.FC())
            {
                if (!hasName)
                {
                    return "Wow! You've done it all - your career is complete!";
                }
                return JK.BB("Well done {0}! Your Career is complete!", playerName);
            }
            if (RZB.EC())
            {
                // Inside the RZB.EC branch, RZB.BC takes priority and ignores whether a name is
                // stored.
                if (RZB.BC())
                {
                    return "Amazing! Now can you win Gold in all your events?";
                }
                if (!hasName)
                {
                    return "Can you win the World Championships?";
                }
                return JK.BB("{0}, go for the World Championships!", playerName);
            }
            if (JPB.QB.XB == SZB.CB)
            {
                if (!hasName)
                {
                    return "You're an International superstar. Go! Go! Go!";
                }
                return JK.BB("{0}, you're an International superstar!", playerName);
            }
            if (JPB.QB.XB == SZB.BB)
            {
                if (!hasName)
                {
                    return "You're a National star. Keep going!";
                }
                return JK.BB("{0}, you're a National star. Keep going!", playerName);
            }
            if (!JPB.RB.UB)
            {
                if (!hasName)
                {
                    return "Open the Club binder to start your promising career!";
                }
                return JK.BB("{0}, open the Club binder to start. Good luck!", playerName);
            }
            if (!hasName)
            {
                return "Progress your Club career. Get busy!";
            }
            return JK.BB("{0}, progress your Club career. Get busy!", playerName);
        }

        private void OpenSession(SZB tier, DPC tracker, BSC binder, CSB level)
        {
            BD.YC.HB();
            this.careerView.AC();
            this.stage.MB(null);
            this.careerView.TB.EC();
            // Same wiring as in CreateSession, but here the opening steps also run right away.
            LNC session = new LNC(tier, tracker, this.transition, binder, level, this.stage, delegate
            {
                this.careerView.DC();
            }, delegate
            {
                UJ.AB(tracker);
                this.OnSessionClosed();
            }, delegate
            {
                this.careerView.CC(this.careerView.VB);
            });
            this.activeSession = session;
            // Steps run one after another, each starting when the previous one calls next: view
            // KC, session ME, session PH, then the shared transition's KB.
            MC.EB((Action next) => this.careerView.KC(next)).GB((Action next) => session.ME(next)).GB((Action next) => session.PH(next))
                .GB(this.transition.KB)
                .FB(null);
        }

        /// <summary>
        /// Compares the reached tier with the requested one. Below it, a slow-down popup is shown
        /// and no level starts. At or above it, the lock flags are refreshed and the level starts.
        /// </summary>
        private void TryOpenTier(IList<PZB> levels, SZB tier, Func<PZB, DSB> createLevel, Func<CSB, DPC> createTracker, Func<BSC> getBinder, Action retry)
        {
            if (JPB.QB.XB < tier)
            {
                BD.YC.HB();
                this.slowDown = OD.DB<OZ>().CreateSlowDown(new VW(), this.careerView.VB, tier, this.OnSlowDownClosed);
                // The popup's VI runs first. The stage's MB then runs together with the view's EC,
                // followed by the popup's UI, and finally the stage input is restored.
                MC.EB((Action next) => ((DW)this.slowDown).VI(next))
                    .EB((Action next) => this.stage.MB(next), this.careerView.EC)
                    .GB((Action next) => ((DW)this.slowDown).UI(next))
                    .GB(BD.YC.IB)
                    .FB(null);
            }
            else
            {
                this.UpdateLocks();
                this.StartLevel(tier, levels, createLevel, createTracker, getBinder);
            }
        }

        /// <summary>
        /// Disposes the level and session, then clears activeSession, so a later Cleanup does not
        /// hand the session to UJ.AB again.
        /// </summary>
        private void OnSessionClosed()
        {
            LHB.EB(this);
            this.controller.EB(0.5f, 10f);
            this.careerView.TB.GC();
            this.careerView.JC();
            this.careerView.LC();
            UJ.AB(this.careerLevel);
            UJ.AB(this.activeSession);
            this.activeSession = null;
            this.music.HB();
            // Registers Leave with the stage again after a session, matching the registration in
            // ME.
            this.stage.NB(this.Leave);
            this.stage.OB(0f, BD.YC.IB);
        }

        private void OnEntered()
        {
            this.controller.EB(0.5f, 10f);
            // Subscribed here and removed only in Cleanup, so entering twice without a Cleanup
            // would register the handler twice.
            JPB.QB.TB += this.OnProgressChanged;
            this.music.HB();
            BD.YC.IB();
        }

        /// <summary>
        /// The Club tracker gets the Club binder itself, while the International and National
        /// trackers get the whole binder container TB.
        /// </summary>
        private DPC CreateClubTracker(CSB level) => new ESC(this.careerView.TB.AC, level.NB);

        private BSC GetClubBinder() => this.careerView.TB.AC;

        private DPC CreateInternationalTracker(CSB level) => new GPC(this.careerView.TB, level.NB);

        private BSC GetInternationalBinder() => this.careerView.TB.BC;

        private DPC CreateNationalTracker(CSB level) => new JPC(this.careerView.TB, level.NB);

        private BSC GetNationalBinder() => this.careerView.TB.CC;

        /// <summary>
        /// These Level variants build the same tracker and binder as their non-Level counterparts;
        /// StartLevel uses them, CreateSession the others.
        /// </summary>
        private DPC CreateClubLevelTracker(CSB level) => new ESC(this.careerView.TB.AC, level.NB);

        private BSC GetClubLevelBinder() => this.careerView.TB.AC;

        private void OnProfileClosed()
        {
            this.music.HB();
            this.controller.EB(0.5f, 10f);
            this.careerView.HC();
            BD.YC.IB();
        }

        private DPC CreateInternationalLevelTracker(CSB level) => new GPC(this.careerView.TB, level.NB);

        private BSC GetInternationalLevelBinder() => this.careerView.TB.BC;

        private DPC CreateNationalLevelTracker(CSB level) => new JPC(this.careerView.TB, level.NB);

        private BSC GetNationalLevelBinder() => this.careerView.TB.CC;
    }
}
