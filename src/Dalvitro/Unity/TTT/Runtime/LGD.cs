/*
 * Runs one two-seat match session: it owns the table camera, seat controllers, score panel, pause
 * menu, announcer, recorder and effects, and turns match events and player input into updates on
 * them. The constructor only stores collaborators and creates the scheduler, timer, trackers and
 * recorder. TC must run next, because it creates the match, the UI pieces and the seats that UE,
 * VE, XE, SC, RC, Dispose and every match handler use. Match events subscribed in CreateMatch and
 * input callbacks registered in TC call the private handlers, which then push new states into the
 * match through ChangeState, either at once or after a scheduler delay. Outside code listens
 * through nine public events whose backing fields start as no-op delegates, so raising them needs
 * no null check.
 */
using System;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class LGD : YXC, System.IDisposable {
        /// <summary>
        /// Carries both players and the owner so each seat's input event can report which player
        /// acted. TC wires the first seat to OnFirstSeatInput and the second to OnSecondSeatInput.
        /// The LID argument is ignored, and the player identity comes only from the captured field.
        /// </summary>
        private sealed class SeatContext  {
            public BFD firstPlayer;
            public YED secondPlayer;
            public Dalvitro.Unity.TTT.Runtime.LGD owner;
            public SeatContext () {
            }
            public void  OnFirstSeatInput ( Dalvitro.Unity.TTT.Runtime.LID  a ) {
                owner.OnPlayerActed (firstPlayer);
            }
            public void  OnSecondSeatInput ( Dalvitro.Unity.TTT.Runtime.LID  a ) {
                owner.OnPlayerActed (secondPlayer);
            }
        }
        /// <summary>
        /// Holds a target state and its owner so a delayed ChangeState can apply the state later
        /// through the scheduler. Apply makes the same match.RG call that the immediate path in
        /// ChangeState makes.
        /// </summary>
        private sealed class StateChange  {
            public Dalvitro.Unity.TTT.Runtime.LGD owner;
            public Dalvitro.Unity.TTT.Runtime.NZC  state;
            public StateChange () {
            }
            public void  Apply () {
                owner.match.RG (state);
            }
        }
        /// <summary>
        /// Holds the CYC results object that OnMatchFinished builds, and the callbacks wired to its
        /// HO, IO and JO events. OnMatchFinished creates one of these per call, so each finished
        /// match gets its own results and owner pair.
        /// </summary>
        private sealed class ResultsContext  {
            public CYC results;
            public Dalvitro.Unity.TTT.Runtime.LGD  owner;
            public ResultsContext () {
            }
            public void  ShowResults () {
                // PlayResults is passed as a step that receives a continuation, and FinishResults
                // as a plain action to run after it.
                Dalvitro.Unity.TTT.Runtime.MC.EB ((System.Action <System.Action> )this.PlayResults).GB ((System.Action )this.FinishResults).FB ((System.Action )null);
            }
            public void  ClaimReward () {
                // The CYC results object is cast to UY and sent to whoever subscribed through the
                // RE event.
                this.owner.claimHandlers ((UY )results);
            }
            public void  CloseResults ( System.Action  a ) {
                DLB.get_IB ().MB ();
                results.SI (a);
            }
            /// <summary>
            /// Runs after PlayResults. It moves the match into a UHD state immediately (ChangeState
            /// defaults to no delay) and posts a YJB through BD.AD.OC. Its BD.YC.IB call matches
            /// the BD.YC.HB made at the start of OnMatchFinished.
            /// </summary>
            void  FinishResults () {
                Dalvitro.Unity.TTT.Runtime.RGB.BB ();
                Dalvitro.Unity.TTT.Runtime.BD.YC.IB ();
                this.owner.ChangeState ((Dalvitro.Unity.TTT.Runtime.NZC )new Dalvitro.Unity.TTT.Runtime.UHD ());
                this.owner.controllerEffect.EB ((float )0.5f, (System.Nullable <float> )null);
                Dalvitro.Unity.TTT.Runtime.BD.AD.OC ( new Dalvitro.Unity.TTT.Runtime.YJB () );
            }
            public void  PlayResults ( System.Action  a ) {
                DLB.get_IB ().KB (4.5f);
                results.RL (a);
            }
        }
        /// <summary>
        /// These nine fields back the explicit events below. The constructor sets each one to an
        /// empty lambda, and no outside caller can remove that lambda, so a direct call such as
        /// closedHandlers() works even with no subscribers.
        /// </summary>
        private System.Action savedHandlers;
        private System.Action closedHandlers;
        private System.Action continueHandlers;
        private System.Action<Dalvitro.Unity.TTT.Runtime.ZID> resultHandlers;
        private System.Action<Dalvitro.Unity.TTT.Runtime.ZID> rematchHandlers;
        private System.Action quitHandlers;
        private System.Action<Dalvitro.Unity.TTT.Runtime.UY> rewardHandlers;
        private System.Action<Dalvitro.Unity.TTT.Runtime.UY> claimHandlers;
        private System.Action restartHandlers;
        /// <summary>
        /// The readonly fields are either given to the constructor or created there. The nullable
        /// collaborators further down are assigned later, mostly in TC and the CreateX helpers.
        /// </summary>
        private readonly Dalvitro.Unity.TTT.Runtime.SCD sceneSettings;
        private readonly System.Action exitAction;
        private readonly Dalvitro.Unity.TTT.Runtime.AWB  inputTracker;
        private readonly Dalvitro.Unity.TTT.Runtime.BWB  statsTracker;
        private readonly Dalvitro.Unity.TTT.Runtime.GZB  setup;
        private readonly Dalvitro.Unity.TTT.Runtime.AIB  controllerEffect;
        private readonly Dalvitro.Unity.TTT.Runtime.JXB  recorder;
        private readonly Dalvitro.Unity.TTT.Runtime.QD playerInput;
        private readonly Dalvitro.Unity.TTT.Runtime.TG  timer;
        private readonly Dalvitro.Unity.TTT.Runtime.SM messages;
        private readonly Dalvitro.Unity.TTT.Runtime.MDB rewards;
        /// <summary>
        /// Not readonly, because Dispose sets it to null. It is also passed into each JKB created
        /// when results are shown.
        /// </summary>
        private Dalvitro.Unity.TTT.Runtime.YJD  progress;
        private readonly Dalvitro.Unity.TTT.Runtime.CH  scheduler;
        private Dalvitro.Unity.TTT.Runtime.OID  tableCamera;
        private Dalvitro.Unity.TTT.Runtime.PGD  stateFactory;
        /// <summary>
        /// TC seeds this from setup.get_HC before CreateMatch, which hands it to match.UG.
        /// Afterwards OnActivePlayerChanged and VE replace it. OnWinnerShown reads it.
        /// </summary>
        private Dalvitro.Unity.TTT.Runtime.VED  activePlayer;
        /// <summary>
        /// Makes Dispose idempotent: only the first call releases anything.
        /// </summary>
        private bool  disposed;
        private Dalvitro.Unity.TTT.Runtime.GTC  pauseMenu;
        private Dalvitro.Unity.TTT.Runtime.XAD  announcer;
        private Dalvitro.Unity.TTT.Runtime.ICD  scorePanel;
        private Dalvitro.Unity.TTT.Runtime.TGD  seats;
        private Dalvitro.Unity.TTT.Runtime.TFD  match;
        private Dalvitro.Unity.TTT.Runtime.CXB  effects;
        private Dalvitro.Unity.TTT.Runtime.VIC  focus;
        private Dalvitro.Unity.TTT.Runtime.JKB  results;
        /// <summary>
        /// Parameter a is used twice: it is stored as setup, and its get_VB value seeds the BWB
        /// stats tracker. inputTracker is given OnInputStarted as its callback. No match, seats or
        /// UI exist yet; TC creates them.
        /// </summary>
        public LGD ( Dalvitro.Unity.TTT.Runtime.GZB  a, Dalvitro.Unity.TTT.Runtime.YJD  b, Dalvitro.Unity.TTT.Runtime.QD d, Dalvitro.Unity.TTT.Runtime.SM e, Dalvitro.Unity.TTT.Runtime.MDB  f, Dalvitro.Unity.TTT.Runtime.SCD g, System.Action h ) {
            this.savedHandlers = (( ) => {
            });
            this.closedHandlers = (( ) => {
            });
            this.continueHandlers = (( ) => {
            });
            this.resultHandlers = (a2) => {
            };
            this.rematchHandlers = (a2) => {
            };
            this.quitHandlers = (( ) => {
            });
            this.rewardHandlers = (a2) => {
            };
            this.claimHandlers = (a2) => {
            };
            this.restartHandlers = (( ) => {
            });
            this.setup = (a);
            this.progress = (b);
            this.playerInput = (d);
            this.messages = (e);
            this.rewards = (f);
            this.sceneSettings = (g);
            this.exitAction = (h);
            this.controllerEffect = (new Dalvitro.Unity.TTT.Runtime.AIB ("GameController"));
            this.scheduler = (new Dalvitro.Unity.TTT.Runtime.CH ());
            this.timer = (new Dalvitro.Unity.TTT.Runtime.TG ());
            this.inputTracker = (new Dalvitro.Unity.TTT.Runtime.AWB ((System.Action <Dalvitro.Unity.TTT.Runtime.LID> )this.OnInputStarted));
            this.recorder = (new Dalvitro.Unity.TTT.Runtime.JXB ());
            this.statsTracker = (new Dalvitro.Unity.TTT.Runtime.BWB (a.get_VB ()));
        }
        /// <summary>
        /// Each of the nine events uses Delegate.Combine and Delegate.Remove on its own field. JE
        /// is raised by SaveProgress, KE by CloseBoard and LeaveMatch, PE by RaiseQuit, RE by
        /// ClaimReward, and TE by UE and RestartMatch. LE, ME, OE and QE are never raised here.
        /// Their current delegate values are handed to each new JKB, so a handler added after a JKB
        /// is built does not reach that JKB.
        /// </summary>
        public event System.Action JE {
            add {
                savedHandlers = (System.Action )System.Delegate.Combine (savedHandlers, value);
            }
            remove {
                savedHandlers = (System.Action )System.Delegate.Remove (savedHandlers, value);
            }
        }
        public event System.Action KE {
            add {
                closedHandlers = (System.Action )System.Delegate.Combine (closedHandlers, value);
            }
            remove {
                closedHandlers = (System.Action )System.Delegate.Remove (closedHandlers, value);
            }
        }
        public event System.Action LE {
            add {
                continueHandlers = (System.Action )System.Delegate.Combine (continueHandlers, value);
            }
            remove {
                continueHandlers = (System.Action )System.Delegate.Remove (continueHandlers, value);
            }
        }
        public event System.Action<Dalvitro.Unity.TTT.Runtime.ZID> ME {
            add {
                resultHandlers = (System.Action<Dalvitro.Unity.TTT.Runtime.ZID> )System.Delegate.Combine (resultHandlers, value);
            }
            remove {
                resultHandlers = (System.Action<Dalvitro.Unity.TTT.Runtime.ZID> )System.Delegate.Remove (resultHandlers, value);
            }
        }
        public event System.Action<Dalvitro.Unity.TTT.Runtime.ZID> OE {
            add {
                rematchHandlers = (System.Action<Dalvitro.Unity.TTT.Runtime.ZID> )System.Delegate.Combine (rematchHandlers, value);
            }
            remove {
                rematchHandlers = (System.Action<Dalvitro.Unity.TTT.Runtime.ZID> )System.Delegate.Remove (rematchHandlers, value);
            }
        }
        public event System.Action PE {
            add {
                quitHandlers = (System.Action )System.Delegate.Combine (quitHandlers, value);
            }
            remove {
                quitHandlers = (System.Action )System.Delegate.Remove (quitHandlers, value);
            }
        }
        public event System.Action<Dalvitro.Unity.TTT.Runtime.UY> QE {
            add {
                rewardHandlers = (System.Action<Dalvitro.Unity.TTT.Runtime.UY> )System.Delegate.Combine (rewardHandlers, value);
            }
            remove {
                rewardHandlers = (System.Action<Dalvitro.Unity.TTT.Runtime.UY> )System.Delegate.Remove (rewardHandlers, value);
            }
        }
        public event System.Action<Dalvitro.Unity.TTT.Runtime.UY> RE {
            add {
                claimHandlers = (System.Action<Dalvitro.Unity.TTT.Runtime.UY> )System.Delegate.Combine (claimHandlers, value);
            }
            remove {
                claimHandlers = (System.Action<Dalvitro.Unity.TTT.Runtime.UY> )System.Delegate.Remove (claimHandlers, value);
            }
        }
        public event System.Action TE {
            add {
                restartHandlers = (System.Action )System.Delegate.Combine (restartHandlers, value);
            }
            remove {
                restartHandlers = (System.Action )System.Delegate.Remove (restartHandlers, value);
            }
        }
        /// <summary>
        /// The first call sets the flag, unregisters the camera and both seat GD objects from
        /// EED.get_XC when that is non-null (the reverse of the HC and IC calls in TC), and passes
        /// each owned component to UJ.AB. It then drops progress and calls EED.UC. A later call
        /// returns at once.
        /// </summary>
        public void  Dispose () {
            if (disposed) {
                return;
            }
            disposed = (true);
            if (EED.get_XC () != null) {
                EED.get_XC ().JC (tableCamera);
                EED.get_XC ().KC (seats.get_CB (1).get_GD (), seats.get_CB (2).get_GD ());
            }
            UJ.AB (this.pauseMenu);
            UJ.AB (this.timer);
            UJ.AB (scorePanel);
            UJ.AB (seats);
            UJ.AB (tableCamera);
            UJ.AB (effects);
            UJ.AB (inputTracker);
            UJ.AB (this.recorder);
            UJ.AB (this.statsTracker);
            UJ.AB (announcer);
            UJ.AB (results);
            UJ.AB (this.controllerEffect);
            UJ.AB (this.scheduler);
            this.progress = (null);
            EED.UC ();
        }
        /// <summary>
        /// The restart event is raised before the IID state is queued. The 0.5f delay is non-zero,
        /// so ChangeState sends IID through the scheduler instead of applying it now.
        /// </summary>
        public void  UE () {
            this.ApplyModeSetting ();
            seats.HB ();
            seats.GB ();
            seats.KB ();
            scorePanel.KB ();
            scorePanel.PB ();
            this.pauseMenu.RB ();
            this.pauseMenu.UB ();
            restartHandlers ();
            this.ChangeState ((Dalvitro.Unity.TTT.Runtime.NZC )new Dalvitro.Unity.TTT.Runtime.IID () , (float )0.5f);
        }
        /// <summary>
        /// The order matters here. activePlayer is read by CreateMatch (match.UG), so it must be
        /// set first. The match exists before the seats. The camera must exist before the seats,
        /// effects and input tracker attach to it. The last step registers the five input callbacks
        /// with EED.SB.
        /// </summary>
        public void  TC () {
            Dalvitro.Unity.TTT.Runtime.LGD.SeatContext  d = (new Dalvitro.Unity.TTT.Runtime.LGD.SeatContext ());
            d.owner = (this);
            d.firstPlayer = (this.setup.get_FC ());
            d.secondPlayer = (this.setup.get_GC ());
            this.activePlayer = (this.setup.get_HC ());
            tableCamera = (new Dalvitro.Unity.TTT.Runtime.OID (this.setup.get_VB (), (string )null, (int? )null, (UnityEngine.Vector3? )null, (System.Boolean )false, (float? )null, (System.Boolean )false));
            this.CreateMatch (this.setup.get_AC (), this.setup.get_WB (), d.firstPlayer, d.secondPlayer);
            this.CreateAnnouncer ();
            this.CreateScorePanel ();
            this.CreatePauseMenu ();
            Dalvitro.Unity.TTT.Runtime.BFD  n = d.firstPlayer;
            Dalvitro.Unity.TTT.Runtime.DJC  h = Dalvitro.Unity.TTT.Runtime.DJC.BC ();
            // The first seat gets the first player, an LHD, an SAD chosen by setup.get_DC (MB when
            // true, LB when false), setup's BC and CC values, the DJC from DJC.BC, and true. The
            // second seat is an EGD built from the second player and sceneSettings.get_WC.
            Dalvitro.Unity.TTT.Runtime.RGD  a = (new Dalvitro.Unity.TTT.Runtime.RGD (n, (new Dalvitro.Unity.TTT.Runtime.LHD ()), (this.setup.get_DC () ? (Dalvitro.Unity.TTT.Runtime.SAD .MB ()) : (Dalvitro.Unity.TTT.Runtime.SAD .LB ()) ), this.setup.get_BC (), this.setup.get_CC (), h, (true) ));
            Dalvitro.Unity.TTT.Runtime.EGD  b = (new Dalvitro.Unity.TTT.Runtime.EGD (d.secondPlayer, sceneSettings.get_WC ()));
            a.add_HD (d.OnFirstSeatInput);
            b.add_HD (d.OnSecondSeatInput);
            seats = (new Dalvitro.Unity.TTT.Runtime.TGD (a, b));
            seats.JB (tableCamera);
            inputTracker.HB (tableCamera);
            this.recorder.get_RD ().XB (d.firstPlayer);
            // The factory is given lambdas rather than values, so it reads match.get_PG and
            // match.get_MG at the moment it asks for them, not as they stood at construction.
            this.stateFactory = (new Dalvitro.Unity.TTT.Runtime.PGD (d.firstPlayer, d.secondPlayer, ( ) => match.get_PG (), ( ) => match.get_MG ()
             ) );
            effects = (new Dalvitro.Unity.TTT.Runtime.CXB (tableCamera, a.get_GD (), b.get_GD ()));
            EED.get_XC ().HC (tableCamera);
            EED.get_XC ().IC (seats.get_CB (1).get_GD (), seats.get_CB (2).get_GD ());
            // The callbacks are registered in this order: confirmed, choice, cancelled,
            // cancelled-with-choice and idle. The order has to match the parameter order of
            // EED.SB.
            Dalvitro.Unity.TTT.Runtime.EED.SB (this.OnInputConfirmed, this.OnInputChoice, this.OnInputCancelled, this.OnInputCancelledWithChoice, this.OnInputIdle);
        }
        /// <summary>
        /// This is the leave path; LeaveMatch calls it from the pause menu. It stops or hides the
        /// timer, announcer, score panel, pause menu, scheduler, camera, effects and seats, then
        /// applies OZC at once.
        /// </summary>
        public void  RC () {
            Dalvitro.Unity.TTT.Runtime.XMD.MB ();
            this.timer.EB ();
            announcer.LB ();
            scorePanel.LB ();
            this.pauseMenu.SB ();
            this.scheduler.BB ();
            tableCamera.MP ();
            effects.KB ();
            seats.FB ();
            this.ChangeState ((Dalvitro.Unity.TTT.Runtime.NZC )new Dalvitro.Unity.TTT.Runtime.OZC());
        }
        /// <summary>
        /// This is the counterpart of WE. It binds RKD.NKD's FB to the camera, creates a new focus
        /// and feeds a (an EVD) to match.SG. Only after that does it copy match.get_PG into
        /// activePlayer, so the field reflects the state SG applied.
        /// </summary>
        public void  VE ( Dalvitro.Unity.TTT.Runtime.EVD a ) {
            Dalvitro.Unity.TTT.Runtime.RKD .NKD .get_FB ().set_OV (tableCamera);
            Dalvitro.Unity.TTT.Runtime.RKD .NKD .get_FB ().UV ((Dalvitro.Unity.TTT.Runtime.HOB )Dalvitro.Unity.TTT.Runtime.HOB .BB);
            focus = (Dalvitro.Unity.TTT.Runtime.RKD .NKD .get_EB ().QW (tableCamera, this.setup.get_XB ()));
            focus.set_AK ((true));
            this.pauseMenu.TB ();
            scorePanel.OB (this.setup.get_FC ().get_RB (), this.setup.get_GC ().get_RB (), this.setup.get_FC ().get_NB (), this.setup.get_GC ().get_NB ());
            match.SG (a);
            activePlayer = (match.get_PG ());
        }
        /// <summary>
        /// This is the restart path used by RestartMatch. It resets the visible pieces, calls OD on
        /// seat 1, and after 1.5 seconds on the timer runs ResumeAfterRestart, which applies PZC.
        /// </summary>
        public void  SC () {
            this.ApplyModeSetting ();
            announcer.QB ();
            scorePanel.PB ();
            this.pauseMenu.UB ();
            effects.MB ();
            seats.get_CB (1).OD ();
            timer.DB ((System.Single )1.5f, ( ) => ResumeAfterRestart() );
        }
        /// <summary>
        /// Returns null while match is unset, that is, before TC has run CreateMatch. Otherwise it
        /// returns the EVD from match.TG, which VE can later take back.
        /// </summary>
        public Dalvitro.Unity.TTT.Runtime.EVD  WE () {
            if (match == null) {
                return (null );
            }
            return (match.TG () );
        }
        /// <summary>
        /// This runs the same camera binding and focus creation as VE. Instead of restoring an EVD,
        /// it calls match.VG, sets FKD's FB flag to true and refreshes the score panel with both
        /// players' RB and NB values.
        /// </summary>
        public void  XE () {
            this.ApplyModeSetting ();
            Dalvitro.Unity.TTT.Runtime.EED.TC ();
            Dalvitro.Unity.TTT.Runtime.RKD .NKD .get_FB ().set_OV (tableCamera);
            Dalvitro.Unity.TTT.Runtime.RKD .NKD .get_FB ().UV ((Dalvitro.Unity.TTT.Runtime.HOB )Dalvitro.Unity.TTT.Runtime.HOB .BB);
            Dalvitro.Unity.TTT.Runtime.BFD  a = this.setup.get_FC ();
            Dalvitro.Unity.TTT.Runtime.YED  b = this.setup.get_GC ();
            match.VG ();
            this.pauseMenu.QB ();
            scorePanel.JB (a.get_RB (), b.get_RB (), a.get_NB (), b.get_NB ());
            Dalvitro.Unity.TTT.Runtime.FKD .set_FB ((true));
            Dalvitro.Unity.TTT.Runtime.FKD.EB ();
            focus = (Dalvitro.Unity.TTT.Runtime.RKD .NKD .get_EB ().QW (tableCamera, this.setup.get_XB ()));
            focus.set_AK ((true));
        }
        /// <summary>
        /// This is the fifth callback given to EED.SB. It puts every seat into YHD with zero delay,
        /// then calls effects.IB and statsTracker.FB.
        /// </summary>
        void  OnInputIdle ( Dalvitro.Unity.TTT.Runtime.LID a ) {
            seats.EB ((Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.YHD () , (float )0f);
            effects.IB ();
            this.statsTracker.FB ();
        }
        /// <summary>
        /// Reached from a seat's HD event through SeatContext. The next match state comes from the
        /// factory for the acting player and is applied at once, before the seats, score panel,
        /// effects, focus, trackers and recorder are updated.
        /// </summary>
        void  OnPlayerActed ( Dalvitro.Unity.TTT.Runtime.XED a ) {
            tableCamera.JP ();
            Dalvitro.Unity.TTT.Runtime.NZC  b = this.stateFactory.FB (a);
            this.ChangeState (b , 0f);
            seats.EB ((Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.BID () , (Dalvitro.Unity.TTT.Runtime.VED )a);
            scorePanel.IB ();
            this.pauseMenu.PB ();
            Dalvitro.Unity.TTT.Runtime.WEB  d = seats.get_CB (a).get_GD ();
            effects.JB (d);
            focus.AP ();
            inputTracker.DB (a);
            this.recorder.get_RD ().QB (a);
            this.statsTracker.GB ();
            Dalvitro.Unity.TTT.Runtime.BD.AD.OC ( new Dalvitro.Unity.TTT.Runtime.LU(a.get_TB ().get_CB (), this.setup.get_DC ()));
            // QZB.OZB.MC is called only when all three hold: the actor is seat 1's player,
            // setup.get_LC is true, and tableCamera.get_PO is true.
            if (a == seats.get_CB (1).get_FD () && this.setup.get_LC () && tableCamera.get_PO ()) {
                Dalvitro.Unity.TTT.Runtime.QZB.OZB.MC ();
            }
        }
        /// <summary>
        /// This matches OnInputChoice, but the factory always gets the fixed QGD.BB, and the
        /// tracker and recorder calls are EB and RB instead of FB and SB. The cast to QD throws
        /// InvalidCastException if the runtime type of a is not QD.
        /// </summary>
        protected void  OnInputConfirmed ( Dalvitro.Unity.TTT.Runtime.LID a ) {
            a.LP ();
            inputTracker.EB ();
            this.recorder.get_RD ().RB ();
            this.statsTracker.HB (((Dalvitro.Unity.TTT.Runtime.QD )a ).KL);
            this.ChangeState (this.stateFactory.GB ((Dalvitro.Unity.TTT.Runtime.QGD )Dalvitro.Unity.TTT.Runtime.QGD .BB) , 0f);
        }
        /// <summary>
        /// The QGD the player chose goes to the recorder, the stats tracker and the state factory,
        /// in that order. The cast to QD has the same runtime type requirement as in
        /// OnInputConfirmed.
        /// </summary>
        protected void  OnInputChoice ( Dalvitro.Unity.TTT.Runtime.LID a, Dalvitro.Unity.TTT.Runtime.QGD b ) {
            a.LP ();
            inputTracker.FB ();
            this.recorder.get_RD ().SB (b);
            this.statsTracker.IB (((Dalvitro.Unity.TTT.Runtime.QD )a ).KL, b);
            this.ChangeState (this.stateFactory.GB (b) , 0f);
        }
        /// <summary>
        /// The VID state is applied before the recorder's TB call. Unlike the plain confirm, this
        /// path does not touch inputTracker or statsTracker.
        /// </summary>
        protected void  OnInputCancelled ( Dalvitro.Unity.TTT.Runtime.LID a ) {
            a.KP ();
            this.ChangeState ((Dalvitro.Unity.TTT.Runtime.NZC )new Dalvitro.Unity.TTT.Runtime.VID () , (float )0f);
            this.recorder.get_RD ().TB ();
        }
        /// <summary>
        /// This calls only KP and the state change. The recorder and trackers are left alone.
        /// </summary>
        protected void  OnInputCancelledWithChoice ( Dalvitro.Unity.TTT.Runtime.LID a, Dalvitro.Unity.TTT.Runtime.QGD b ) {
            a.KP ();
            this.ChangeState (this.stateFactory.GB (b) , 0f);
        }
        /// <summary>
        /// The AWB built in the constructor invokes this. It moves every seat to NXB with no delay.
        /// </summary>
        protected void  OnInputStarted ( Dalvitro.Unity.TTT.Runtime.LID a ) {
            seats.EB ((Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.NXB () , (float )0f);
        }
        private void  CreatePauseMenu () {
            // The pause menu gets the mode flag, the player input and two callbacks: one for
            // leaving (LeaveMatch, which runs RC and raises KE) and one for restarting
            // (RestartMatch, which runs SC and raises TE).
            pauseMenu = (Dalvitro.Unity.TTT.Runtime.GTC.LB (this.setup.get_DC (), playerInput, ( ) => LeaveMatch(), ( ) => RestartMatch()
             ));
        }
        private void  CreateAnnouncer () {
            announcer = (new Dalvitro.Unity.TTT.Runtime.XAD (messages, this.setup.get_YB (), this.setup.get_ZB ()));
        }
        private void  CreateScorePanel () {
            scorePanel = (new Dalvitro.Unity.TTT.Runtime.ICD (playerInput));
        }
        /// <summary>
        /// a and b come from setup.get_AC and setup.get_WB. Every handler is attached before QG and
        /// UG run, so any event those two calls raise already reaches this class.
        /// </summary>
        private void  CreateMatch ( System.Int32 a, System.Int32 b, Dalvitro.Unity.TTT.Runtime.XED  d, Dalvitro.Unity.TTT.Runtime.XED  e ) {
            match = (new Dalvitro.Unity.TTT.Runtime.TFD (a, b));
            match.add_YE (this.OnMatchStarted);
            match.add_AF (this.OnActivePlayerChanged);
            match.add_ZE (this.OnMatchSaved);
            match.add_BF (this.OnMatchFinished);
            match.add_DF (this.OnResultsShown);
            match.add_EF (this.OnResultsShownAtOnce);
            match.add_FF (this.OnMoveRecorded);
            match.add_GF (this.OnScoreUpdated);
            match.add_HF (this.OnMoveIgnored);
            match.add_IF (this.OnPlayerCue);
            match.add_JF (this.OnRoundEnded);
            match.add_KF (this.OnTurnStarted);
            match.add_LF (this.OnRoundScored);
            match.add_MF (this.OnDrawPhase);
            match.add_NF (this.OnSelectionPhase);
            match.add_OF (this.OnTurnExpired);
            match.add_PF (this.OnPlayerPassed);
            match.add_QF (this.OnPlayerAlert);
            match.add_RF (this.OnMatchAbandoned);
            match.add_SF (this.OnRoundPreparing);
            match.add_TF (this.OnRoundPrepared);
            match.add_UF (this.OnRoundReady);
            match.add_VF (this.ShowScoreHint);
            match.add_WF (this.HideScoreHint);
            match.add_XF (this.PlayOpponentCue);
            match.add_YF (this.PlayPlayerCue);
            match.add_ZF (this.OnGameOver);
            match.add_AG (this.OnLongRestart);
            match.add_BG (this.OnShortRestart);
            match.add_CG (this.OnGameReset);
            match.add_DG (this.OnWinnerShown);
            match.add_EG (this.OnVictory);
            match.add_FG (this.OnBonusShown);
            match.add_GG (this.OnBonusScrolled);
            match.add_IG (this.OnDefeat);
            match.add_HG (this.OnFinale);
            match.add_JG (this.OnStatsSaved);
            match.QG (d, e);
            match.UG (activePlayer);
        }
        /// <summary>
        /// A delay of exactly 0 applies the state now. Any other value queues StateChange.Apply on
        /// the scheduler. For example, OnVictory passes 3f, so the IID state reaches match.RG three
        /// seconds later. The StateChange object captures the state, so the queued call uses the
        /// object passed in here.
        /// </summary>
        private void  ChangeState ( Dalvitro.Unity.TTT.Runtime.NZC a, System.Single b = 0f ) {
            Dalvitro.Unity.TTT.Runtime.LGD.StateChange  d = (new Dalvitro.Unity.TTT.Runtime.LGD.StateChange ());
            d.state = (a);
            d.owner = (this);
            if (b == (float )0f) {
                match.RG (d.state);
                return;
            }
            this.scheduler.EB (b, ( ) => d.Apply () );
        }
        /// <summary>
        /// Builds an ECD from the current match.get_OG value, hands it to progress.PU and then
        /// raises JE. This relies on progress still being set, which Dispose changes.
        /// </summary>
        private void  SaveProgress () {
            progress.PU (new Dalvitro.Unity.TTT.Runtime.ECD (match.get_OG ()));
            savedHandlers ();
        }
        /// <summary>
        /// Shared by OnMatchFinished, OnResultsShownAtOnce, OnMatchAbandoned and CloseResultsBoard.
        /// KE fires last, after the score panel, pause menu and seats are hidden.
        /// </summary>
        private void  CloseBoard () {
            Dalvitro.Unity.TTT.Runtime.XMD.MB ();
            scorePanel.LB ();
            this.pauseMenu.SB ();
            seats.FB ();
            seats.DB ();
            closedHandlers ();
        }
        /// <summary>
        /// Chooses between the two POB-provided values using setup.get_DC and applies the chosen
        /// float through XMD.IB. UE, SC and XE call it first, before anything else.
        /// </summary>
        private void  ApplyModeSetting () {
            System.Single  a = (this.setup.get_DC () ? (Dalvitro.Unity.TTT.Runtime.POB.get_WB ().get_WB () ) : (Dalvitro.Unity.TTT.Runtime.POB.get_QB ().get_WB () ) ) ;
            Dalvitro.Unity.TTT.Runtime.XMD.IB (a);
        }
        void  OnMatchStarted ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            seats.EB ((Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.CID () , (float )0f);
        }
        void  OnMatchSaved () {
            tableCamera.AM ((float )0f);
            this.SaveProgress ();
        }
        /// <summary>
        /// The order is required. The outgoing player's seat is found through the old activePlayer
        /// and given NHD before the field changes, and only then does the new player's seat get
        /// OHD.
        /// </summary>
        void  OnActivePlayerChanged ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            seats.get_CB (activePlayer).JD (new Dalvitro.Unity.TTT.Runtime.NHD());
            activePlayer = (a);
            seats.get_CB (activePlayer).JD (new Dalvitro.Unity.TTT.Runtime.OHD());
            scorePanel.KB ();
            this.pauseMenu.RB ();
        }
        /// <summary>
        /// Closes the board and builds a CYC from both seat players and a GCD of match.get_OG. It
        /// then wires three events: HO to ShowResults, IO to raising PE, and JO to forwarding the
        /// claim through RE.
        /// </summary>
        void  OnMatchFinished () {
            Dalvitro.Unity.TTT.Runtime.LGD.ResultsContext  a = (new Dalvitro.Unity.TTT.Runtime.LGD.ResultsContext ());
            a.owner = (this);
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB ();
            this.CloseBoard ();
            Dalvitro.Unity.TTT.Runtime.BD.AD.OC ( new Dalvitro.Unity.TTT.Runtime.XJB () );
            a.results = Dalvitro.Unity.TTT.Runtime.CYC.FO (seats.get_CB (1).get_FD (), seats.get_CB (2).get_FD (), new Dalvitro.Unity.TTT.Runtime.GCD (match.get_OG ()));
            a.results.add_HO ( ( ) => a.ShowResults () );
            a.results.add_IO ( ( ) => RaiseQuit() );
            a.results.add_JO ( ( ) => a.ClaimReward() );
            // The chain runs, in order: a 0.4 value, results.TI, a 0.1 value, CloseResults as a
            // step that takes a continuation, and BD.YC.IB, which pairs with the BD.YC.HB above.
            Dalvitro.Unity.TTT.Runtime.MC.CB ((System.Single )0.4f).GB ( ( ) => a.results.TI() ).HB ((System.Single )0.1f).GB ((System.Action <System.Action> )a.CloseResults).GB ( ( ) => Dalvitro.Unity.TTT.Runtime.BD.YC.IB() ).FB ((System.Action )null);
        }
        /// <summary>
        /// Builds a JKB with the current values of the RE-free handler fields. Its GB and the later
        /// CloseResultsBoard are sequenced through an MC chain with 0.4 and 0.1 values.
        /// </summary>
        void  OnResultsShown () {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB ();
            Dalvitro.Unity.TTT.Runtime.FKD .set_FB ((false));
            seats.FB ();
            tableCamera.AM ((float )0f);
            Dalvitro.Unity.TTT.Runtime.BD.AD.OC ( new Dalvitro.Unity.TTT.Runtime.ZIB () );
            results = (new Dalvitro.Unity.TTT.Runtime.JKB (rewards, progress, match.get_OG (), seats.get_CB (1).get_FD (), seats.get_CB (2).get_FD (), seats.get_CB (1).get_GD (), rematchHandlers, resultHandlers, continueHandlers, quitHandlers, rewardHandlers, exitAction));
            Dalvitro.Unity.TTT.Runtime.MC.CB ((System.Single )0.4f).GB ((System.Action )results.GB).HB ((System.Single )0.1f).GB ( ( ) => CloseResultsBoard()).FB ((System.Action )null);
        }
        /// <summary>
        /// Does the same setup as OnResultsShown, but calls results.GB, CloseBoard and results.HB
        /// one after another with no chained delays.
        /// </summary>
        void  OnResultsShownAtOnce () {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB ();
            Dalvitro.Unity.TTT.Runtime.FKD .set_FB ((false));
            seats.FB ();
            tableCamera.AM ((float )0f);
            Dalvitro.Unity.TTT.Runtime.BD.AD.OC ( new Dalvitro.Unity.TTT.Runtime.ZIB () );
            results = (new Dalvitro.Unity.TTT.Runtime.JKB (rewards, progress, match.get_OG (), seats.get_CB (1).get_FD (), seats.get_CB (2).get_FD (), seats.get_CB (1).get_GD (), rematchHandlers, resultHandlers, continueHandlers, quitHandlers, rewardHandlers, exitAction));
            results.GB ();
            this.CloseBoard ();
            results.HB ();
        }
        void  OnMoveRecorded ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            // When the camera's YO or RO value is null, Vector3.zero is recorded in its place. The
            // DXB the recorder returns afterwards is handed to the announcer.
            this.recorder.get_RD ().YB (a, tableCamera.get_YO () ?? Vector3 .zero, tableCamera.get_CP (), tableCamera.get_AP (), tableCamera.get_RO () ?? Vector3 .zero);
            Dalvitro.Unity.TTT.Runtime.JXB .DXB  b = this.recorder.QD ();
            announcer.HB (b);
        }
        void  OnScoreUpdated ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            announcer.IB (match.get_OG ().get_FB ().get_EB (), match.get_OG ().get_GB ().get_EB (), a.get_TB ().get_CB ());
        }
        void  OnMoveIgnored () {
        }
        /// <summary>
        /// Seat 1's player gets the JD cue and anyone else gets KD. These are the same two cues
        /// PlayPlayerCue and PlayOpponentCue use.
        /// </summary>
        void  OnPlayerCue ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            if (a == seats.get_CB (1).get_FD ()) {
                Dalvitro.Unity.TTT.Runtime.ES .MB.JD ().WB ((float )0f);
                return;
            }
            Dalvitro.Unity.TTT.Runtime.ES .MB.KD ().WB ((float )0f);
        }
        void  OnRoundEnded () {
            this.recorder.SD ();
            seats.EB ((Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.GID () , (float )0f);
            // The index is get_JB() minus one. For example, with JB at 3, both players' HB entries
            // at index 2 are read. This assumes JB is at least 1 whenever LC is on.
            if (this.setup.get_LC ()) {
                System.Int32  a = match.get_OG ().get_JB () - 1;
                System.Int32  b = match.get_OG ().get_FB ().get_DB ().get_HB ()[a];
                System.Int32  d = match.get_OG ().get_GB ().get_DB ().get_HB ()[a];
                Dalvitro.Unity.TTT.Runtime.QZB.OZB.RC (b, d);
            }
        }
        void  OnTurnStarted ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            this.recorder.get_RD ().VB ();
            announcer.KB ();
        }
        void  OnRoundScored ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            // Only reports when LC is on and the scoring player is seat 1's. It uses the same
            // JB-minus-one index as OnRoundEnded and passes setup.get_AC, the first value
            // CreateMatch gave the match.
            if (this.setup.get_LC () && a == seats.get_CB (1).get_FD ()) {
                System.Int32  b = match.get_OG ().get_JB () - 1;
                System.Int32  d = match.get_OG ().get_FB ().get_DB ().get_HB ()[b];
                System.Int32  e = match.get_OG ().get_GB ().get_DB ().get_HB ()[b];
                Dalvitro.Unity.TTT.Runtime.QZB.OZB.SC (this.setup.get_AC (), d, e);
            }
        }
        void  OnDrawPhase ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            seats.EB ((Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.DID () , (float )0f);
        }
        void  OnSelectionPhase ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            // The factory's HB runs before the seats enter EID, and focus.BP runs last.
            this.stateFactory.HB ();
            seats.EB ((Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.EID () , (float )0f);
            focus.BP ();
        }
        void  OnTurnExpired ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            announcer.MB ();
            seats.EB ((Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.FID () , (float )0f);
            System.Single  b = (float )2f;
            // IID is applied after 2 seconds through the scheduler, not immediately.
            this.ChangeState ((Dalvitro.Unity.TTT.Runtime.NZC )new Dalvitro.Unity.TTT.Runtime.IID (), b);
            Dalvitro.Unity.TTT.Runtime.ES .MB.OC ().WB ((float )0f);
        }
        void  OnPlayerPassed ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            this.recorder.get_RD ().WB ();
            // Seat 1's player gets announcer.NB and anyone else gets OB. The UB cue plays in both
            // cases.
            if (a == seats.get_CB (1).get_FD ()) {
                announcer.NB ();
            } else {
                announcer.OB ();
            }
            Dalvitro.Unity.TTT.Runtime.ES .MB.UB ().WB ((float )0f);
        }
        void  OnPlayerAlert ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            if (a == seats.get_CB (1).get_FD ()) {
                Dalvitro.Unity.TTT.Runtime.ES .MB.ZC ().WB ((float )0f);
                return;
            }
            Dalvitro.Unity.TTT.Runtime.ES .MB.XC ().WB ((float )0f);
        }
        /// <summary>
        /// CloseBoard runs before SaveProgress, so KE subscribers see the close before JE reports
        /// the save.
        /// </summary>
        void  OnMatchAbandoned () {
            tableCamera.AM ((float )0f);
            announcer.GB ();
            this.recorder.get_RD ().UB ();
            this.CloseBoard ();
            this.SaveProgress ();
        }
        void  OnRoundPreparing () {
        }
        void  OnRoundPrepared () {
        }
        void  OnRoundReady () {
        }
        void  ShowScoreHint () {
            scorePanel.MB ();
        }
        void  HideScoreHint () {
            scorePanel.NB ();
        }
        void  PlayOpponentCue () {
            Dalvitro.Unity.TTT.Runtime.ES .MB.KD ().WB ((float )0f);
        }
        void  PlayPlayerCue () {
            Dalvitro.Unity.TTT.Runtime.ES .MB.JD ().WB ((float )0f);
        }
        void  OnGameOver () {
            this.stateFactory.IB ();
            seats.EB ((Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.HID () , (float )0f);
            this.statsTracker.JB ();
            // With LC on, the final EB values of both of match.get_OG's sides (FB then GB) go to
            // QZB.OZB.AD before BD is called.
            if (this.setup.get_LC ()) {
                Dalvitro.Unity.TTT.Runtime.ZID  a = match.get_OG ();
                Dalvitro.Unity.TTT.Runtime.QZB.OZB.AD (a.get_FB ().get_EB (), a.get_GB ().get_EB ());
                Dalvitro.Unity.TTT.Runtime.QZB.OZB.BD ();
            }
        }
        /// <summary>
        /// This waits 2 seconds, then clears the recorder and input tracker before applying IID.
        /// OnShortRestart waits 1 second and applies IID without the clearing.
        /// </summary>
        void  OnLongRestart () {
            this.scheduler.EB ((System.Single )2f, ( ) => RestartRound() );
        }
        void  OnShortRestart () {
            this.scheduler.EB ((System.Single )1f, ( ) => EnterIdleState() );
        }
        /// <summary>
        /// Resets the factory and the camera and returns the seats to HID, then applies IID at once
        /// with no scheduler delay.
        /// </summary>
        void  OnGameReset () {
            Dalvitro.Unity.TTT.Runtime.RGB .OGB .IGB .FB ();
            this.stateFactory.JB ();
            tableCamera.OP ();
            tableCamera.AM ((float )0f);
            seats.EB ((Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.HID () , (float )0f);
            announcer.PB ();
            this.ChangeState ((Dalvitro.Unity.TTT.Runtime.NZC )new Dalvitro.Unity.TTT.Runtime.IID (), (float )0f);
        }
        void  OnWinnerShown ( Dalvitro.Unity.TTT.Runtime.VED a ) {
            focus.CP ();
            // This call passes RHD, the current activePlayer and NHD together. The announcer's JB
            // follows 1.3 seconds later on the scheduler.
            seats.EB ((Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.RHD () , activePlayer, (Dalvitro.Unity.TTT.Runtime.MXB )new Dalvitro.Unity.TTT.Runtime.NHD());
            this.scheduler.EB ((System.Single )1.3f, ( ) => announcer.JB() );
            this.statsTracker.KB ();
        }
        /// <summary>
        /// The 3-second delayed IID is the same one OnDefeat uses. Only this path also plays the UB
        /// cue.
        /// </summary>
        void  OnVictory () {
            Dalvitro.Unity.TTT.Runtime.RGB .OGB .IGB .HB ();
            this.recorder.get_RD ().AC ();
            announcer.RB ();
            this.ChangeState ((Dalvitro.Unity.TTT.Runtime.NZC )new Dalvitro.Unity.TTT.Runtime.IID (), (float )3f);
            Dalvitro.Unity.TTT.Runtime.ES .MB.UB ().WB ((float )0f);
        }
        void  OnBonusShown () {
            announcer.UB ();
        }
        void  OnBonusScrolled () {
            announcer.VB (250f);
        }
        void  OnDefeat () {
            Dalvitro.Unity.TTT.Runtime.RGB .OGB .IGB .IB ();
            this.recorder.get_RD ().BC ();
            announcer.SB ();
            this.ChangeState ((Dalvitro.Unity.TTT.Runtime.NZC )new Dalvitro.Unity.TTT.Runtime.IID (), (float )3f);
        }
        /// <summary>
        /// Sends 0.3f to the controller effect now, and calls ResetCamera 0.8 seconds later through
        /// the scheduler.
        /// </summary>
        void  OnFinale () {
            tableCamera.OP ();
            effects.LB ();
            this.controllerEffect.EB ((float )0.3f, (System.Nullable <float> )null);
            this.scheduler.EB ((System.Single )0.8f, ( ) => ResetCamera() );
        }
        void  OnStatsSaved () {
            // One ECD goes to both progress.SU and, as a BCD, the score panel. Unlike
            // SaveProgress, nothing here raises JE.
            Dalvitro.Unity.TTT.Runtime.ECD  a = (new Dalvitro.Unity.TTT.Runtime.ECD (match.get_OG ()));
            progress.SU (a);
            scorePanel.QB ((Dalvitro.Unity.TTT.Runtime.BCD )a);
        }
        /// <summary>
        /// SC reaches this through the timer 1.5 seconds after it runs. The PZC state is applied
        /// with no delay.
        /// </summary>
        void  ResumeAfterRestart () {
            tableCamera.RP ();
            this.scheduler.CB ();
            seats.HB ();
            this.ChangeState ((Dalvitro.Unity.TTT.Runtime.NZC )new Dalvitro.Unity.TTT.Runtime.PZC() );
        }
        void  LeaveMatch () {
            RC ();
            closedHandlers ();
        }
        /// <summary>
        /// TE is raised after SC has reset the board. UE raises the same event before it queues
        /// IID.
        /// </summary>
        void  RestartMatch () {
            SC ();
            restartHandlers ();
        }
        void  RaiseQuit () {
            quitHandlers ();
        }
        void  CloseResultsBoard () {
            CloseBoard ();
            results.FB ();
        }
        /// <summary>
        /// Clears the recorder and input tracker before returning the match to IID.
        /// </summary>
        void  RestartRound () {
            this.recorder.SD ();
            inputTracker.GB ();
            this.ChangeState ((Dalvitro.Unity.TTT.Runtime.NZC )new Dalvitro.Unity.TTT.Runtime.IID (), (float )0f);
        }
        void  EnterIdleState () {
            this.ChangeState ((Dalvitro.Unity.TTT.Runtime.NZC )new Dalvitro.Unity.TTT.Runtime.IID (), (float )0f);
        }
        void  ResetCamera () {
            tableCamera.AM ((float )0f);
        }
    }
}
