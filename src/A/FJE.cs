/*
 * Runs one versus match. It builds the ball, both players, the session, rally, marker and flow,
 * and two trackers. It then routes flow events, YED ball callbacks and BD.AD bus messages into
 * handlers, and each handler passes the event on to those parts. Ball outcomes reach flow first,
 * then the ball, then the marker and trackers where they apply. Shot data goes to both trackers,
 * and their results are published on BD.AD or sent over the channel. SetUpView runs only from the
 * QBE handler, and several handlers need it to have run first.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A {
    public sealed class FJE : IDisposable {
        private readonly IJD ball;
        private readonly WXB rally;
        private readonly JJE session;
        private readonly EJE marker;
        private readonly VC subscriptions;
        private readonly JBB channel;
        private readonly DYB localTracker;
        private readonly FEE remoteTracker;
        private readonly XGD localPlayer;
        private readonly YME remotePlayer;
        private readonly NJE flow;
        /// <summary>
        /// Stays null until SetUpView runs from OnMatchBegin. OnBallHit, OnBallReleased,
        /// OnPrepareToReceive, OnServeWhenReady and SendBallState all dereference it.
        /// </summary>
        private PJC ballView;

        public FJE(IAB setup, JBB link, SBB settings) {
            LHB.EB("Versus Match");
            channel = link;
            subscriptions = new VC();
            // WP and KM(0f) run on the ball before any other part receives it. OnMatchStarted and
            // OnMatchReady later call KM(0.8f), and ResetBall returns it to KM(0f).
            ball = new IJD(setup.NB.IC);
            ball.WP();
            ball.KM(0f);
            localPlayer = CreateLocalPlayer(link, setup.SB, setup.NB.XC);
            remotePlayer = CreateRemotePlayer(link, setup.TB);
            session = new JJE(link, ball, settings);
            session.BC += OnSessionEvent;
            marker = new EJE();
            // The rally gets the ball and both players' GD bodies, the same pair that is
            // registered on YED.XC below and unregistered in Dispose.
            rally = new WXB(ball, localPlayer.GD, remotePlayer.GD);
            flow = new NJE(setup.QB, setup.PB, localPlayer, remotePlayer);
            flow.WC(ball);
            flow.BC += OnBallHit;
            flow.CC += OnSyncRequested;
            flow.DC += OnShot;
            flow.EC += OnRallyStarted;
            flow.FC += OnBallReleased;
            flow.GC += OnRallyPaused;
            flow.HC += OnPointEnded;
            flow.IC += OnBallReset;
            flow.JC += OnTurnStarted;
            flow.LC += OnTurnEnded;
            // All flow handlers are attached before flow.XC runs, so any event XC raises already
            // reaches this class.
            flow.XC();
            var remoteSource = new GEE(subscriptions, link);
            localTracker = new DYB();
            remoteTracker = new FEE(remoteSource);
            localTracker.RD.XB(localPlayer.FD);
            remoteTracker.MD.UB(remotePlayer.FD);
            YED.VB(OnBallIn, OnBallOut, OnBallDead, OnBallJudged, OnBallStopped);
            // Dispose must pass these same ball and body objects to LC and MC to undo this
            // registration.
            YED.XC.JC(ball);
            YED.XC.KC(localPlayer.GD, remotePlayer.GD);
            // All eleven bus subscriptions are tied to subscriptions, so a single Dispose call
            // ends all of them.
            BD.AD.WC<RKB>(OnMatchStarted, subscriptions);
            BD.AD.WC<TJB>(OnMatchReady, subscriptions);
            BD.AD.WC<TAE>(OnServeStarted, subscriptions);
            BD.AD.WC<UAE>(OnMatchRestart, subscriptions);
            BD.AD.WC<ABE>(OnRoundFinished, subscriptions);
            BD.AD.WC<OBE>(OnPrepareToReceive, subscriptions);
            BD.AD.WC<XAE>(OnServeReset, subscriptions);
            BD.AD.WC<QBE>(OnMatchBegin, subscriptions);
            BD.AD.WC<PBE>(OnPlayersShown, subscriptions);
            BD.AD.WC<JDB>(OnRallyRestart, subscriptions);
            BD.AD.WC<VBE>(OnServeWhenReady, subscriptions);
        }

        private static ZIE CreateLocalPlayer(JBB link, [NF] HX source, [NF] URB gear) {
            return ZIE.OG(source, link);
        }

        private static YME CreateRemotePlayer(JBB link, [NF] HX source) {
            return YME.OG(source, link);
        }

        public void Dispose() {
            // Subscriptions end first, so no bus message and no SendBallState channel callback
            // reaches a part after it has been released below.
            subscriptions.Dispose();
            UJ.AB(rally);
            UJ.AB(session);
            UJ.AB(marker);
            UJ.AB(localPlayer);
            UJ.AB(localTracker);
            UJ.AB(remotePlayer);
            UJ.AB(remoteTracker);
            UJ.AB(flow);

            // YED.XC can be null at teardown, and unregistering is skipped in that case.
            if (YED.XC != null) {
                YED.XC.LC(ball);
                YED.XC.MC(localPlayer.GD, remotePlayer.GD);
            }
        }
        
        /// <summary>
        /// Points LLD.HLD.FB at the ball in BPB.FollowBall mode, clears ZKD.FB before ZKD.EB, and
        /// creates ballView from LLD.HLD.EB.MX(ball, 1f).
        /// </summary>
        private void SetUpView() {
            LLD.HLD.FB.JW = ball;
            LLD.HLD.FB.QW(BPB.FollowBall);
            ZKD.FB = false;
            ZKD.EB();
            ballView = LLD.HLD.EB.MX(ball, 1f);
            ballView.AK = true;
        }

        private void OnBallStopped(FJD stoppedBall) {
            flow.MC();
            rally.IB();
            marker.FB();
        }

        /// <summary>
        /// ball.YP runs before the rally records the hitting body. After that the view and marker
        /// are updated, and both trackers get the hitter.
        /// </summary>
        private void OnBallHit(PFD hitter, NFB body) {
            ball.YP();
            rally.JB(body);
            ballView.AP();
            marker.GB();
            localTracker.RD.QB(hitter);
            remoteTracker.MD.OB(hitter);
        }

        private void OnSyncRequested() {
            session.CC();
            channel.MC();
        }

        /// <summary>
        /// Unlike OnBallIn and OnBallOut, the judged result reaches flow unchanged. The ball gets
        /// ZP, as in OnBallDead, rather than AQ.
        /// </summary>
        private void OnBallJudged(FJD judgedBall, KHD result) {
            flow.NC(result);
            judgedBall.ZP();
        }

        private void OnBallIn(FJD landedBall) {
            flow.NC(KHD.Valid);
            landedBall.AQ();
            marker.HB(landedBall.VL);
            localTracker.RD.RB();
            remoteTracker.MD.QB(KHD.Valid);
        }

        private void OnBallOut(FJD landedBall, KHD result) {
            // Flow always receives KHD.Fault here, whatever result holds. The exact result goes
            // only to the marker and the local tracker, and the remote tracker's PB takes none.
            flow.NC(KHD.Fault);
            landedBall.AQ();
            marker.IB(landedBall.VL, result);
            localTracker.RD.SB(result);
            remoteTracker.MD.PB();
        }

        private void OnBallDead(FJD deadBall) {
            flow.OC();
            deadBall.ZP();
            localTracker.RD.TB();
            remoteTracker.MD.RB();
        }

        /// <summary>
        /// Registered in OnMatchBegin through channel.RC. It sends the x and z of marker.NB
        /// together with OB, then ballView.ZO, as two messages in that order.
        /// </summary>
        private void SendBallState(JBB link) {
            var markerMessage = new SLE(marker.NB.x, marker.NB.z, marker.OB);
            var viewMessage = new ULE(ballView.ZO);
            link.OC(markerMessage);
            link.OC(viewMessage);
        }

        /// <summary>
        /// The local tracker takes MP and FP as they are, with null mapped to Vector3.zero. The
        /// remote tracker gets present values passed through CB, and zero otherwise.
        /// </summary>
        private void OnShot(PFD shooter) {
            localTracker.RD.YB(shooter, ball.MP ?? Vector3.zero, ball.RP, ball.OP, ball.FP ?? Vector3.zero);
            remoteTracker.MD.VB(
                shooter,
                !ball.MP.HasValue ? Vector3.zero : ball.MP.Value.CB(),
                ball.RP,
                ball.OP,
                !ball.FP.HasValue ? Vector3.zero : ball.FP.Value.CB()
            );

            DYB.XXB localResult = localTracker.QD();
            FEE.AEE remoteResult = remoteTracker.ND();

            // A tracker may return no result for a shot. A local result is published as OAE, and a
            // remote one gets HB and is sent as SGE, followed by channel.MC.
            if (localResult != null) {
                BD.AD.OC(new OAE(localResult));
            }

            if (remoteResult != null) {
                remoteResult.HB();
                channel.OC(new SGE(remoteResult.GB));
                channel.MC();
            }
        }

        /// <summary>
        /// Does the same player and ball preparation as OnMatchReady, and also resets both trackers
        /// with SD and OD, as OnRallyRestart does.
        /// </summary>
        private void OnMatchStarted(RKB message) {
            localPlayer.LD();
            remotePlayer.LD();
            ball.KM(0.8f);
            localTracker.SD();
            remoteTracker.OD();
        }

        private void OnRallyStarted() {
            localTracker.RD.VB();
            remoteTracker.MD.SB();
        }

        private void OnBallReleased() {
            ballView.BP();
        }

        /// <summary>
        /// OnPointEnded matches this but calls session.HC instead of DC. Neither handler touches
        /// the ball until ResetBall runs.
        /// </summary>
        private void OnRoundFinished(ABE message) {
            session.DC();
            marker.JB();
            ScheduleReset();
        }

        private void OnMatchReady(TJB message) {
            ZKD.FB = false;
            localPlayer.LD();
            remotePlayer.LD();
            ball.KM(0.8f);
        }

        private void OnRallyPaused() {
            localTracker.RD.WB();
            remoteTracker.MD.TB();
        }

        private void OnServeStarted(TAE message) {
            ball.BQ();
            rally.KB();
            session.EC();
            flow.PC();
        }

        private void OnPointEnded() {
            session.HC();
            marker.JB();
            ScheduleReset();
        }

        private void OnPrepareToReceive(OBE message) {
            TL.IB(">>>>>>>>>> OnPrepareToReceive");
            session.GC();
            ballView.CP();
            marker.KB();
            flow.VC();
        }

        /// <summary>
        /// flow.UC runs before the ball moves. For example, x comes from ball.EM.EB(-2f, 2f) and z
        /// is LJD.AB.z.AB() times ball.GM.RB(), so unlike OnBallReset the ball need not sit exactly
        /// on LJD.AB.
        /// </summary>
        private void OnServeReset(XAE message) {
            flow.UC();

            ball.DQ();
            ball.EQ();
            ball.WL.DB = false;
            ball.VL = new Vector3(
                ball.EM.EB(-2f, 2f),
                LJD.AB.y,
                LJD.AB.z.AB() * ball.GM.RB()
            );
        }

        private void OnPlayersShown(PBE message) {
            flow.QC();
            localPlayer.ND();
            remotePlayer.ND();
        }

        private void OnRallyRestart(JDB message) {
            flow.RC();
            localTracker.SD();
            remoteTracker.OD();
        }

        private void OnMatchBegin(QBE message) {
            // SetUpView must come before channel.RC registers SendBallState, because that callback
            // reads ballView. ZKD.FB is set true only after SetUpView has cleared it.
            SetUpView();
            channel.RC(SendBallState, subscriptions);
            ZKD.FB = true;
            flow.SC();
        }

        /// <summary>
        /// Ends the point and clears the marker like OnPointEnded. It then resets the ball at once
        /// to LJD.AB and ends with NM, instead of scheduling ResetBall.
        /// </summary>
        private void OnBallReset() {
            session.HC();
            marker.JB();
            rally.LB();

            ball.DQ();
            ball.EQ();
            ball.VL = LJD.AB;
            ball.WL.DB = false;
            ball.NM();
        }

        private void OnMatchRestart(UAE message) {
            LHB.EB("Versus Match");
            ball.FQ();
            rally.MB();
            flow.TC();
        }

        /// <summary>
        /// Identical to OnPrepareToReceive except that it calls session.FC instead of GC.
        /// </summary>
        private void OnServeWhenReady(VBE message) {
            TL.IB(">>>>>>>>>> OnServeWhenReady");
            session.FC();
            ballView.CP();
            marker.KB();
            flow.VC();
        }

        private void OnTurnStarted() {
            localTracker.RD.AC();
            remoteTracker.MD.XB();
        }

        private void OnTurnEnded() {
            localTracker.RD.BC();
            remoteTracker.MD.YB();
        }

        private void ScheduleReset() {
            // ResetBall is handed to NJ.AB(0.8f).BB rather than called inside the handler that
            // ended the point.
            NJ.AB(0.8f).BB(ResetBall);
        }

        private void OnSessionEvent() {
            remotePlayer.VE();
        }

        /// <summary>
        /// Shares DQ, EQ and rally.LB with OnBallReset, but leaves the position alone and returns
        /// the ball to the constructor's KM(0f).
        /// </summary>
        private void ResetBall() {
            ball.DQ();
            ball.EQ();
            rally.LB();
            ball.KM(0f);
        }
    }
}
