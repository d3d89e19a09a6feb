/*
 * Drives the on-screen side of a match: it builds the match layer, camera, HUD, point display,
 * player and side panels, safe zone and voice chat widget, then shows intros, results, forfeit,
 * disqualification, winner and offer screens. The constructor wires this object into the
 * controller as its HD back-reference, and VB must run before most other calls, because it assigns
 * the widget fields they use. Multi-step screens are built as chains on the runtime MC sequence
 * type and started with FB, and small nested state classes carry the values each chain step needs.
 * Dispose releases the collected disposables first and the controller last.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace A
{
    /// <summary>
    /// Widget fields other than the constructor-set ones stay null until VB (or, for cameraRig and
    /// cameraTarget, SetupCamera) assigns them, so calling display methods before VB dereferences
    /// null.
    /// </summary>
    public sealed class AYE : RXE, CZ, IDisposable
    {
        /// <summary>
        /// Collects objects handed to UJ.BB (the plain match results from DC and each camera
        /// effect) so that Dispose can release them together, before anything else.
        /// </summary>
        private readonly VC disposables;
        /// <summary>
        /// Shared with the nested state classes through owner; it is also the target of the ready
        /// signal TKB and of the forfeit, offer and side-panel callbacks.
        /// </summary>
        private readonly QQE controller;
        private readonly PZ display;
        private readonly CEF resultsSource;
        private readonly KAB sceneDisplayer;
        private VMD cameraRig;
        private KDB environment;
        /// <summary>
        /// Overwritten by each StartCameraEffect call, while every earlier effect stays in
        /// disposables.
        /// </summary>
        private EMD.DMD cameraEffect;
        private OCE hud;
        /// <summary>
        /// Assigned only by YB; Dispose passes it to UJ.AB whether or not YB ever ran.
        /// </summary>
        private UY forfeitConfirm;
        /// <summary>
        /// Set in ZB and nulled again by GameResultsState.Close once the results screen has been
        /// disposed.
        /// </summary>
        private GZ gameResults;
        private KI matchLayer;
        private RBD matchPoints;
        private CDD playersPanel;
        private SM sounds;
        private JFF sidePanel;
        private QD cameraTarget;
        /// <summary>
        /// Created in VB with a size and position taken from scaled constants; its offset is read
        /// through GetSafeZoneOffset.
        /// </summary>
        private WEF safeZone;
        private RW voiceChat;
        /// <summary>
        /// Setting controller.HD last gives the controller a reference to this object once all the
        /// injected fields are stored.
        /// </summary>
        public AYE(PZ pmDisplay, CEF matchResults, QQE argsAwareger, KAB argsDisplayer)
        {
            this.disposables = new VC();
            this.display = pmDisplay;
            this.resultsSource = matchResults;
            this.sceneDisplayer = argsDisplayer;
            this.controller = argsAwareger;
            this.controller.HD = this;
        }
        public void WB()
        {
            Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
        }
        /// <summary>
        /// The status builder depends on player.MB.RB: GPE builds it when RB differs from JAB.BB,
        /// EPE otherwise; both read the same resultsSource.MatchResults. The splash and status then
        /// go through the shared ShowMatchResults chain.
        /// </summary>
        public HZ XB(string forfeitPlayerName, JX player, LX opponent, Action onComplete, Action onForfeit, Action onCancel)
        {
            ZY splash = this.display.CreateForfeitSplash(forfeitPlayerName);
            CY matchStatus;
            if (player.MB.RB != JAB.BB)
            {
                matchStatus = GPE.HB(this.resultsSource.MatchResults);
            }
            else
            {
                matchStatus = EPE.HB(this.resultsSource.MatchResults);
            }
            return this.ShowMatchResults(player, opponent, matchStatus, onComplete, onForfeit, onCancel, splash);
        }
        public void YB(Action onYes)
        {
            this.WB();
            // The confirm gets controller.LD as one action and onYes as the other; WB runs first,
            // before the dialog is created and shown.
            this.forfeitConfirm = this.display.CreateForfeitConfirm(new Action(this.controller.LD), onYes, true);
            this.forfeitConfirm.TI = 80f;
            this.forfeitConfirm.WI(null);
        }
        /// <summary>
        /// The nested state object keeps stats and onClose alive until the chain reaches ShowStats
        /// and Close.
        /// </summary>
        public void ZB(string playerName, VCD stats, int matchPoints, Action onClose)
        {
            GameResultsState state = new GameResultsState();
            state.stats = stats;
            state.onClose = onClose;
            state.owner = this;
            this.gameResults = this.display.CreateGameResults(playerName, state.stats.CB.CB, state.stats.DB.CB, matchPoints);
            // The chain lists, in order: show the results widget, hide the HUD (whose completion
            // is tied to the results widget), fill in stats, a 2f step, run the widget's BJ, then
            // Close, which disposes it and calls onClose.
            Dalvitro.Unity.TTT.Runtime.MC.EB(new Action<Action>(this.gameResults.VI)).GB(new Action<Action>(this.HideHudForResults)).GB(new Action(state.ShowStats)).HB(2f).GB(new Action<Action>(this.gameResults.BJ)).GB(new Action(state.Close)).FB(null);
        }
        public void AC()
        {
            this.playersPanel.KB();
        }
        public void CC(DYB.XXB b)
        {
            this.matchPoints.HB(b);
        }
        /// <summary>
        /// Unlike the splash-based results, this shows the results widget straight away and passes
        /// onClose for all three result actions.
        /// </summary>
        public HZ DC(JX player, LX opponent, Action onClose)
        {
            this.WB();
            FPE status = FPE.HB(this.resultsSource.MatchResults);
            HZ results = this.display.CreateMatchResults(this.controller.GD, player, opponent, status, onClose, onClose, onClose);
            results.WI(null);
            // Handing results to UJ.BB with disposables ties its release to this object's Dispose.
            UJ.BB<HZ>(results, this.disposables);
            return results;
        }
        public HZ EC(string winnerName, JX player, LX opponent, VCD stats, byte result, Action onPlayAgain, Action onNextEvent, Action onBackToLobby)
        {
            WinnerState state = new WinnerState();
            state.owner = this;
            // JK.BB formats the title, so a winnerName of "Ann" gives "Ann wins!".
            string title = JK.BB("{0} wins!", new object[] { winnerName });
            YIE winnerBanner = new YIE(title, YED.BD, stats);
            HPE status = HPE.HB(result, player, opponent);
            state.results = this.display.CreateMatchResults(this.controller.GD, player, opponent, status, onPlayAgain, onNextEvent, onBackToLobby);
            winnerBanner.JB();
            // Sequence: a 0.1f start step, hide the match HUD, run the banner's HB coroutine, show
            // the results, 0.1f, run the banner's LB coroutine, 0.5f, start the camera effect
            // while hiding the results, then the banner's IB.
            Dalvitro.Unity.TTT.Runtime.MC.CB(0.1f).GB(new Action<Action>(this.HideMatchHud)).DB(new Func<Action, IEnumerator>(winnerBanner.HB)).GB(new Action(state.Show)).HB(0.1f).DB(new Func<IEnumerator>(winnerBanner.LB)).HB(0.5f).GB(new Action(state.Hide)).GB(new Action(winnerBanner.IB)).FB(null);
            // Returned as soon as the chain is started, so callers get the widget before the
            // winner sequence has played.
            return state.results;
        }
        public OY FC(BAB speaker)
        {
            OY oY = this.display.CreateEventSelectGuest(speaker);
            oY.WI(null);
            return oY;
        }
        /// <summary>
        /// Unlike the guest version, the host widget also gets the speaker through MJ before it is
        /// shown.
        /// </summary>
        public UZ GC(CAB speaker)
        {
            UZ uZ = this.display.CreateEventSelectHost(speaker, true);
            uZ.MJ(speaker);
            uZ.WI(null);
            return uZ;
        }
        /// <summary>
        /// The two disqualification paths differ in their splash (the second names opponent.IB) and
        /// in the status builder: DPE here, GPE in IC.
        /// </summary>
        public HZ HC(JX player, LX opponent, Action onClose, Action onRequeue, Action onBackToLobby)
        {
            ZY splash = this.display.CreateP1DisqualificationSplash();
            CY status = DPE.HB(this.resultsSource.MatchResults);
            return this.ShowMatchResults(player, opponent, status, onClose, onRequeue, onBackToLobby, splash);
        }
        public HZ IC(JX player, LX opponent, Action onClose, Action onRequeue, Action onBackToLobby)
        {
            ZY splash = this.display.CreateP2DisqualificationSplash(opponent.IB);
            CY status = GPE.HB(this.resultsSource.MatchResults);
            return this.ShowMatchResults(player, opponent, status, onClose, onRequeue, onBackToLobby, splash);
        }
        public GXE JC(JX player, LX opponent, Action onBuy)
        {
            // The side panel takes player.PB before the offer exists; the offer gets controller.ND
            // and the controller's GD.OB value.
            this.sidePanel.HB = player.PB;
            HXE offer = new HXE(player, opponent, this.display, this.controller.GD.OB, new Action(this.controller.ND));
            // Order: the offer's KB, hide the match HUD, the offer's JB, then onBuy.
            Dalvitro.Unity.TTT.Runtime.MC.EB(new Action(offer.KB)).GB(new Action<Action>(this.HideMatchHud)).GB(new Action<Action>(offer.JB)).GB(onBuy).FB(null);
            return offer;
        }
        public void Dispose()
        {
            // Disposables go first and the controller last; forfeitConfirm and gameResults may
            // still be null here if their screens were never opened or were already closed.
            this.disposables.Dispose();
            this.matchLayer.Dispose();
            UJ.AB(this.environment);
            SND.GB();
            PM.AB<SM>(this.sounds);
            YED.WC();
            UJ.AB(this.forfeitConfirm);
            UJ.AB(this.gameResults);
            this.controller.Dispose();
        }
        public void KC()
        {
            Dalvitro.Unity.TTT.Runtime.BD.YC.IB();
        }
        /// <summary>
        /// addSponsor only adds the YED.VC call; SND.LB runs either way.
        /// </summary>
        public YB LC(DZ sponsorBar, bool addSponsor, Action onEnd)
        {
            if (addSponsor)
            {
                YED.VC();
            }
            SND.LB();
            XB sequence = Dalvitro.Unity.TTT.Runtime.MC.EB(new Action<Action>(sponsorBar.VI));
            // Between two timed steps, sponsorBar.UI and SendReadySignal are given together to EB;
            // onEnd is the last step, and the started chain is returned to the caller.
            return sequence.GB(() => GMD.JB(0.5f)).HB(0.3f).EB(new Action<Action>(sponsorBar.UI), new Action(this.SendReadySignal)).HB(4f).GB(onEnd).FB(null);
        }
        /// <summary>
        /// The chain's EB step is Remove, and its completion comes from the camera tween, not from
        /// the sticker's own BJ callback.
        /// </summary>
        public YB NC(DZ sticker, MAB speaker, Action onEnd)
        {
            StickerState state = new StickerState();
            state.sticker = sticker;
            state.speaker = speaker;
            state.onEnd = onEnd;
            state.owner = this;
            return Dalvitro.Unity.TTT.Runtime.MC.EB(new Action<Action>(state.Remove)).GB(new Action(state.Finish)).FB(null);
        }
        /// <summary>
        /// Same start as LC without the sponsor bar; the intro state sends the ready signal and
        /// resets the camera instead of tweening it.
        /// </summary>
        public void MC(bool addSponsor, MAB speaker, Action onEnd)
        {
            IntroState state = new IntroState();
            state.speaker = speaker;
            state.onEnd = onEnd;
            state.owner = this;
            if (addSponsor)
            {
                YED.VC();
            }
            SND.LB();
            // Written fully qualified to reach the runtime MC type, because the bare name MC would
            // resolve to this method.
            Dalvitro.Unity.TTT.Runtime.MC.EB(() => GMD.JB(0.5f)).GB(new Action<Action>(state.Begin)).FB(null);
        }
        public void OC()
        {
            this.matchPoints.KB();
        }
        /// <summary>
        /// PC and XC differ only in the point-display call (MB or PB); each then passes onEnd to
        /// NJ.AB(2f).BB instead of calling it directly.
        /// </summary>
        public void PC(Action onEnd)
        {
            this.matchPoints.MB();
            NJ.AB(2f).BB(onEnd);
        }
        /// <summary>
        /// QC, RC, SC and CD each call WB(0f) on a different ES.MB member; RC and CD also update
        /// the point display.
        /// </summary>
        public void QC()
        {
            ES.MB.XC().WB(0f);
        }
        public void RC()
        {
            ES.MB.UB().WB(0f);
            this.matchPoints.NB();
        }
        public void SC()
        {
            ES.MB.ZC().WB(0f);
        }
        /// <summary>
        /// The HUD, points and side panel are changed right away; the tutorial callback runs from
        /// the chain only after the CXE's WI step.
        /// </summary>
        public CXE TC(Action onTutorial, Action onComplete)
        {
            TutorialState state = new TutorialState();
            state.onTutorial = onTutorial;
            state.owner = this;
            this.hud.FB();
            this.matchPoints.JB();
            this.sidePanel.IB();
            CXE cXE = new CXE(onComplete);
            Dalvitro.Unity.TTT.Runtime.MC.EB(new Action<Action>(cXE.WI)).GB(new Action(state.Run)).FB(null);
            return cXE;
        }
        /// <summary>
        /// EXE is returned as a CXE and started directly with onEnd, without a chain; it gets the
        /// point display, the side panel and onContinue.
        /// </summary>
        public CXE UC(Action onEnd, Action onContinue)
        {
            this.KC();
            this.hud.FB();
            this.matchPoints.JB();
            this.playersPanel.MB();
            EXE eXE = new EXE(this.matchPoints, this.sidePanel, onContinue);
            eXE.WI(onEnd);
            return eXE;
        }
        /// <summary>
        /// Mirrors TC but uses playersPanel.NB and a ZWE; KC also runs first here, which TC does
        /// not do.
        /// </summary>
        public ZWE VC(Action onTutorial)
        {
            TutorialIntroState state = new TutorialIntroState();
            state.onTutorial = onTutorial;
            state.owner = this;
            this.KC();
            this.hud.FB();
            this.matchPoints.JB();
            ZWE zWE = new ZWE();
            Dalvitro.Unity.TTT.Runtime.MC.EB(new Action<Action>(zWE.WI)).GB(new Action(state.Run)).FB(null);
            return zWE;
        }
        public ZWE WC(Action onEnd)
        {
            this.KC();
            this.hud.FB();
            this.matchPoints.JB();
            this.playersPanel.NB();
            // AXE is returned through the ZWE type after being started with onEnd.
            AXE aXE = new AXE(this.matchPoints);
            aXE.WI(onEnd);
            return aXE;
        }
        /// <summary>
        /// Setup order matters: sounds precede matchPoints, which takes them; the camera is placed
        /// before the environment; matchLayer precedes every widget that is attached to it;
        /// controller.KD runs last, once all fields exist.
        /// </summary>
        public void VB()
        {
            this.sounds = new TM(XQ.BP.BB, XQ.WQ.FP.TD, null).RB();
            SND.HB();
            MDD mDD = this.sceneDisplayer.DB;
            YED.BC(mDD);
            YED.FC(mDD, "Colliders");
            YED.RC(mDD.ZC);
            YED.SC(mDD.YC);
            // Positions the rig and target from the scene model before any tween or ResetCamera
            // moves them.
            this.SetupCamera(mDD);
            this.environment = new LDB(mDD.UC);
            this.matchLayer = new KI("Match", null, null, null, null, 0f);
            this.matchPoints = new RBD(this.sounds, "match point", "match point");
            KV theme = OD.DB<KV>();
            this.hud = PCE.HB(this.matchLayer, ANC.BB, theme, new Action(this.controller.MD));
            // Width is WNF.OB, and the x position is WNF.OB less a scaled 90f, so the zone's right
            // edge lines up with WNF.OB.
            QG argSafeZoneSize = new QG((float)WNF.OB, (float)WG.BB(WG.BB(195f)));
            QG argSafeZonePosition = new QG((float)WNF.OB - (float)VG.BB(VG.BB(90f)), (float)WG.BB(WG.BB(195f)));
            // The offset is passed as a delegate, so the safe zone reads the controller's current
            // GD.OB.DC whenever it calls it, not a value fixed at setup.
            this.safeZone = new WEF(this.disposables, this.matchLayer, new Func<float>(this.GetSafeZoneOffset), argSafeZoneSize, argSafeZonePosition, 0f);
            this.voiceChat = OD.DB<OZ>().TempWidgets.CreateVoiceChat(this.matchLayer, this.controller.GD.SB);
            // Placed with the same scaling helpers as the safe zone, at a scaled 210f left of
            // WNF.OB and a scaled 145f.
            this.voiceChat.VL = QG.LB(new QG((float)WNF.OB - (float)VG.BB(VG.BB(210f)), (float)WG.BB(WG.BB(145f))));
            ZJ.VB(this.voiceChat, 0f, true);
            this.playersPanel = new CDD(this.matchLayer);
            this.sidePanel = JFF.GB(this.matchLayer, ANC.BB, theme, new Action(this.controller.OD));
            this.controller.KD();
        }
        public void XC(Action onEnd)
        {
            this.matchPoints.PB();
            NJ.AB(2f).BB(onEnd);
        }
        /// <summary>
        /// YC and ZC restore the same HUD, points, panel, safe zone and voice chat; YC also calls
        /// sidePanel.IB, while ZC instead passes KC to NJ.AB(0.5f).
        /// </summary>
        public void YC()
        {
            this.hud.GB();
            this.matchPoints.QB();
            this.playersPanel.PB();
            this.sidePanel.IB();
            this.safeZone.XJ();
            this.voiceChat.LN(0.5f);
        }
        public void ZC()
        {
            this.hud.GB();
            this.matchPoints.QB();
            this.playersPanel.PB();
            this.safeZone.XJ();
            this.voiceChat.LN(0.5f);
            NJ.AB(0.5f).BB(new Action(this.KC));
        }
        public void AD(NAB subject)
        {
            this.playersPanel.SB(subject);
        }
        public void BD(NAB subject)
        {
            this.playersPanel.TB(subject);
        }
        public void CD()
        {
            ES.MB.UB().WB(0f);
            this.matchPoints.RB();
        }
        public void DD()
        {
            this.WB();
            // WB runs before NotifyController is handed to UKD.AB with ZMC.BB and 1.1f; it then
            // calls controller.PD.
            UKD.AB(ZMC.BB, new Action(this.NotifyController), 1.1f);
        }
        public void ED()
        {
            this.matchPoints.SB();
        }
        /// <summary>
        /// Calls hud.GB, playersPanel.IB and sidePanel.JB after KC.
        /// </summary>
        public void FD()
        {
            this.KC();
            this.hud.GB();
            this.playersPanel.IB();
            this.sidePanel.JB();
        }
        /// <summary>
        /// scene goes only to the point display, next to the two DB values read from the stats
        /// updater's CB and DB members.
        /// </summary>
        public void GD(int scene, VCD argsStatsUpdater, NAB argsSubjectPlayer, NAB argsSubjectOpponent, Action onClose)
        {
            this.playersPanel.QB(argsStatsUpdater, argsSubjectPlayer, argsSubjectOpponent);
            this.matchPoints.IB(argsStatsUpdater.CB.DB, argsStatsUpdater.DB.DB, scene);
            YED.BD.LV(argsStatsUpdater);
            NJ.AB(2f).BB(onClose);
        }
        /// <summary>
        /// Both tweens use easeInOutQuad and 3f, toward YED.EB for the target and YED.DB for the
        /// rig; only the rig tween carries onComplete, so callers continue when the rig's tween
        /// finishes. ResetCamera sets the same two positions at once.
        /// </summary>
        private void TweenCameraToTable(Action onComplete)
        {
            ZJ.JB(this.cameraTarget, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3?(YED.EB), new float?(3f), null, null, null, null, iTween.LoopType.none, null, null);
            ZJ.JB(this.cameraRig, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3?(YED.DB), new float?(3f), null, null, null, null, iTween.LoopType.none, onComplete, null);
        }
        /// <summary>
        /// Publishes SAE through BD.AD.OC, calls SND.MB, hides every match widget, then passes
        /// onComplete to NJ.AB(0.2f).BB; it may be null when nothing follows.
        /// </summary>
        private void HideMatchHud(Action onComplete = null)
        {
            Dalvitro.Unity.TTT.Runtime.BD.AD.OC<SAE>(new SAE());
            SND.MB();
            this.hud.FB();
            this.matchPoints.LB();
            this.playersPanel.LB();
            this.safeZone.UJ();
            this.voiceChat.MN(0.3f);
            this.sidePanel.JB();
            NJ.AB(0.2f).BB(onComplete);
        }
        /// <summary>
        /// Shared by the forfeit and disqualification paths: the splash shows at once, then it is
        /// swapped for the results, and the splash is disposed last.
        /// </summary>
        private HZ ShowMatchResults(JX player, LX opponent, CY status, Action onContinue, Action onRequeue, Action onBackToLobby, ZY argSplash)
        {
            ResultsState state = new ResultsState();
            state.splash = argSplash;
            state.owner = this;
            state.results = this.display.CreateMatchResults(this.controller.GD, player, opponent, status, onContinue, onRequeue, onBackToLobby);
            state.splash.VI(null);
            // Order: 0.1f, hide the HUD and splash, 0.5f, show results, 0.5f, the splash's BJ,
            // 0.1f, camera effect while hiding results, then dispose the splash.
            Dalvitro.Unity.TTT.Runtime.MC.CB(0.1f).GB(new Action<Action>(state.HideSplash)).HB(0.5f).GB(new Action<Action>(state.results.VI)).HB(0.5f).GB(new Action<Action>(state.splash.BJ)).HB(0.1f).GB(new Action(state.HideResults)).GB(new Action(((IDisposable)state.splash).Dispose)).FB(null);
            return state.results;
        }
        /// <summary>
        /// Both defaults match every call here (0.9f, 0f); the effect gets 0f and 0.4f as its first
        /// two arguments.
        /// </summary>
        private void StartCameraEffect(float fov = 0.9f, float nearClip = 0f)
        {
            this.cameraEffect = EMD.BB(0f, 0.4f, fov, nearClip, null, null);
            UJ.BB<EMD.DMD>(this.cameraEffect, this.disposables);
        }
        /// <summary>
        /// Snaps to the end positions of TweenCameraToTable, so an intro without the sticker tween
        /// ends at the same framing.
        /// </summary>
        private void ResetCamera()
        {
            this.cameraTarget.VL = YED.EB;
            this.cameraRig.VL = YED.DB;
        }
        private void SetupCamera(MDD pmCameraModel)
        {
            this.cameraRig = LLD.HLD.EB;
            this.cameraTarget = LLD.HLD.HB;
            this.cameraRig.VL = pmCameraModel.LC;
            // The model's MC is treated as Euler angles in degrees and turned into a Quaternion
            // for the rig.
            this.cameraRig.XL = Quaternion.Euler(pmCameraModel.MC);
            this.cameraTarget.VL = pmCameraModel.AD;
        }
        /// <summary>
        /// Hides the widgets that overlap the results, then hands the chain's completion callback
        /// to gameResults.UI.
        /// </summary>
        private void HideHudForResults(Action onComplete)
        {
            this.playersPanel.LB();
            this.hud.FB();
            this.safeZone.UJ();
            this.voiceChat.MN(0.3f);
            this.gameResults.UI(onComplete);
        }
        private void SendReadySignal()
        {
            this.controller.JD<TKB>(new TKB());
        }
        /// <summary>
        /// Re-read on every call, so changes to the controller's GD.OB.DC move the safe zone
        /// without rebuilding it.
        /// </summary>
        private float GetSafeZoneOffset()
        {
            return this.controller.GD.OB.DC;
        }
        private void NotifyController()
        {
            this.controller.PD();
        }
        /// <summary>
        /// Each nested state class carries the values its chain steps need, with owner giving them
        /// access to this object's private fields.
        /// </summary>
        private sealed class GameResultsState
        {
            public AYE owner;
            public VCD stats;
            public Action onClose;
            /// <summary>
            /// Disposes the results widget and clears the field before restoring the panel, safe
            /// zone and voice chat; onClose runs last.
            /// </summary>
            public void Close()
            {
                ((IDisposable)this.owner.gameResults).Dispose();
                this.owner.gameResults = null;
                this.owner.playersPanel.PB();
                this.owner.safeZone.SJ();
                this.owner.voiceChat.LN(0.5f);
                this.onClose();
            }
            /// <summary>
            /// Fills the players panel with the stats before showing it, then passes them to
            /// YED.BD.IV and calls YED.VC with an empty callback.
            /// </summary>
            public void ShowStats()
            {
                this.owner.playersPanel.QB(this.stats);
                this.owner.playersPanel.KB();
                YED.BD.IV(this.stats);
                YED.VC(() => { });
            }
        }
        /// <summary>
        /// Hide starts the camera effect and hides its splash in one step.
        /// </summary>
        private sealed class SplashState
        {
            public YY splash;
            public AYE owner;
            public void Hide()
            {
                this.owner.StartCameraEffect(0.9f, 0f);
                this.splash.UI(null);
            }
        }
        private sealed class WinnerState
        {
            public HZ results;
            public AYE owner;
            public void Hide()
            {
                this.owner.StartCameraEffect(0.9f, 0f);
                this.results.UI(null);
            }
            public void Show()
            {
                this.results.VI(null);
            }
        }
        /// <summary>
        /// Remove disposes the sticker through its BJ callback, while the chain goes on when the
        /// camera tween ends.
        /// </summary>
        private sealed class StickerState
        {
            public AYE owner;
            public DZ sticker;
            public MAB speaker;
            public Action onEnd;
            /// <summary>
            /// onEnd runs before the panel, safe zone and voice chat are restored for the speaker.
            /// </summary>
            public void Finish()
            {
                this.onEnd();
                this.owner.playersPanel.JB(this.speaker);
                this.owner.safeZone.SJ();
                this.owner.voiceChat.LN(0.5f);
            }
            public void Remove(Action onComplete)
            {
                this.sticker.BJ(new Action(((IDisposable)this.sticker).Dispose));
                this.owner.TweenCameraToTable(onComplete);
            }
        }
        private sealed class IntroState
        {
            public AYE owner;
            public MAB speaker;
            public Action onEnd;
            /// <summary>
            /// Sends the same TKB signal as SendReadySignal, then resets the camera and shows the
            /// speaker's panel before calling onEnd.
            /// </summary>
            public void Begin(Action onComplete)
            {
                this.owner.controller.JD<TKB>(new TKB());
                this.owner.ResetCamera();
                this.owner.playersPanel.JB(this.speaker);
                this.owner.safeZone.SJ();
                this.owner.voiceChat.LN(0.5f);
                this.onEnd();
            }
        }
        /// <summary>
        /// Run switches the players panel to its tutorial mode (MB here, NB in TutorialIntroState)
        /// before calling onTutorial.
        /// </summary>
        private sealed class TutorialState
        {
            public AYE owner;
            public Action onTutorial;
            public void Run()
            {
                this.owner.playersPanel.MB();
                this.onTutorial();
            }
        }
        private sealed class TutorialIntroState
        {
            public AYE owner;
            public Action onTutorial;
            public void Run()
            {
                this.owner.playersPanel.NB();
                this.onTutorial();
            }
        }
        private sealed class ResultsState
        {
            public HZ results;
            public AYE owner;
            public ZY splash;
            public void HideResults()
            {
                this.owner.StartCameraEffect(0.9f, 0f);
                this.results.UI(null);
            }
            /// <summary>
            /// Hides the match HUD without waiting on it; the chain's next step is tied to the
            /// splash hide.
            /// </summary>
            public void HideSplash(Action onComplete)
            {
                this.owner.HideMatchHud(null);
                this.splash.UI(onComplete);
            }
        }
    }
}
