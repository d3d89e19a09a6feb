/*
 * Runs one versus match between the local FGD player, a WIE participant and an MNE participant.
 * The constructor builds the KIE ball, the KED made from both participants, an NYB click manager
 * and an IIE. It then registers five rally callbacks with XBD and twelve ZC.YC message handlers,
 * all grouped under one TC. Participant hits and bus messages are forwarded to the ball, player,
 * participants and click manager. Dispose disposes the TC first, then each component, then
 * unregisters from XBD.XC.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  using UnityEngine;
  public sealed class QJE : IDisposable {
    readonly FGD player;
    readonly NYB clickManager;
    readonly KIE ball;
    readonly IIE serveBehaviour;
    readonly TC handler;
    readonly OCB timer;
    readonly WIE buildPlayerC;
    readonly MNE buildPlayerL;
    readonly KED moveToFrontBehaviour;
    LIE placementManager;
    public QJE(OBB matchSettings, OCB matchTimer, ADB ballSettings) {
      HJB.EB("Versus Match");
      timer = matchTimer;
      player = new FGD(matchSettings.NB.QC, null, null, null, false, null, true);
      player.BQ();
      player.RM(0f);
      ball = new KIE(matchTimer, player, ballSettings);
      // The lambda reads the buildPlayerL field when DC fires rather than now, so it relies on the
      // MNE assigned two lines below being in place before DC is raised.
      ball.DC += () => buildPlayerL.VE(player);
      buildPlayerC = CreatePlayerC(matchTimer, ball, matchSettings.SB, matchSettings.NB.FD);
      buildPlayerL = CreatePlayerL(matchTimer, matchSettings.TB);
      moveToFrontBehaviour = new KED(buildPlayerC, buildPlayerL);
      // Only the WIE side receives the player through PD here; the MNE gets it later through VE,
      // each time the ball raises DC.
      buildPlayerC.PD(player);
      buildPlayerC.HD += OnPlayerCHit;
      buildPlayerL.HD += OnPlayerLHit;
      clickManager = new NYB(player, buildPlayerC.GD, buildPlayerL.GD);
      serveBehaviour = new IIE(FGD.DGD.AB, matchTimer);
      XBD.VB(OnRallyLost, OnRallyLostBy, OnRallyWon, OnRallyWonBy, OnRallyFinished);
      XBD.XC.PC(player);
      XBD.XC.QC(buildPlayerC.GD, buildPlayerL.GD);
      handler = new TC();
      ZC.YC.WC<EMB>(OnPause, (RC)handler);
      ZC.YC.WC<GLB>(OnGameLeft, (RC)handler);
      ZC.YC.WC<DZD>(OnRallyStopped, (RC)handler);
      ZC.YC.WC<EZD>(OnVersusMatchEntered, (RC)handler);
      ZC.YC.WC<JZD>(OnPointEnded, (RC)handler);
      ZC.YC.WC<LFB>(OnRoundEnded, (RC)handler);
      ZC.YC.WC<XZD>(OnPrepareToReceive, (RC)handler);
      ZC.YC.WC<HZD>(OnPositionReset, (RC)handler);
      ZC.YC.WC<YZD>(OnReturnToIdle, (RC)handler);
      ZC.YC.WC<ZZD>(OnMatchStarted, (RC)handler);
      ZC.YC.WC<BAE>(OnRestartServe, (RC)handler);
      ZC.YC.WC<EAE>(OnServeWhenReady, (RC)handler);
    }
    static WIE CreatePlayerC(OCB matchTimer, KIE matchBall, [FF] MY settings, [FF] CTB paddleSettings) {
      return WIE.OG(settings, matchTimer, matchBall);
    }
    static MNE CreatePlayerL(OCB matchTimer, MY settings) {
      var opponent = new NNE(settings.IB, settings.HB, new SZC(TZC.BB, 2));
      return new MNE(opponent, matchTimer, settings.GB, settings.NB);
    }
    public void Dispose() {
      // handler is the group passed with every ZC.YC subscription, and it is disposed ahead of the
      // components those handlers use.
      handler.Dispose();
      IJ.AB((IDisposable)clickManager);
      IJ.AB((IDisposable)ball);
      IJ.AB((IDisposable)placementManager);
      IJ.AB((IDisposable)serveBehaviour);
      IJ.AB((IDisposable)buildPlayerC);
      IJ.AB((IDisposable)buildPlayerL);
      if (XBD.XC != null) {
        XBD.XC.RC(player);
        XBD.XC.SC(buildPlayerC.GD, buildPlayerL.GD);
      }
    }
    /// <summary>
    /// Runs from OnMatchStarted and is the only place placementManager is assigned, so OnPlayerCHit
    /// and OnPlayerLHit, which call placementManager.DB, depend on a ZZD message having arrived
    /// first.
    /// </summary>
    void StartSession(OCB matchTimer) {
      DID.ZHD.FB.EX = player;
      DID.ZHD.FB.KX(MQB.CB);
      WHD.FB = false;
      WHD.EB();
      UKC timerModel = DID.ZHD.EB.BZ(player, 1f);
      timerModel.UJ = true;
      placementManager = new LIE(matchTimer, timerModel);
    }
    void OnRallyFinished(CGD target) {
      clickManager.IB();
    }
    /// <summary>
    /// After a WIE hit this publishes MZD, calls DQ on the target and passes the WIE's GD to the
    /// click manager, then calls EC on the ball and MC on the timer.
    /// </summary>
    void OnPlayerCHit(CGD target) {
      ZC.YC.OC<MZD>((new MZD()));
      target.DQ();
      clickManager.JB(buildPlayerC.GD);
      placementManager.DB();
      ball.EC();
      timer.MC();
    }
    /// <summary>
    /// Same steps as OnPlayerCHit for the MNE side, except that it calls DE on the WIE participant
    /// instead of touching the ball and timer.
    /// </summary>
    void OnPlayerLHit(CGD target) {
      ZC.YC.OC<SZD>((new SZD()));
      target.DQ();
      clickManager.JB(buildPlayerL.GD);
      placementManager.DB();
      buildPlayerC.DE();
    }
    /// <summary>
    /// Won and won-by both end in EQ, and lost and lost-by both in FQ; this class never uses the
    /// HED reason.
    /// </summary>
    void OnRallyWonBy(CGD target, HED reason) {
      target.EQ();
    }
    void OnRallyLost(CGD target) {
      target.FQ();
    }
    void OnRallyLostBy(CGD target, HED reason) {
      target.FQ();
    }
    void OnRallyWon(CGD target) {
      target.EQ();
    }
    void OnPause(EMB message) {
      moveToFrontBehaviour.FB();
      player.RM(0.8f);
    }
    void OnPointEnded(JZD message) {
      ball.FC();
      buildPlayerC.EE();
      ResetPlayerDelayed();
    }
    void OnGameLeft(GLB message) {
      WHD.FB = false;
      moveToFrontBehaviour.FB();
      player.RM(0.8f);
    }
    void OnRallyStopped(DZD message) {
      player.GQ();
      clickManager.KB();
      ball.GC();
      moveToFrontBehaviour.FB();
    }
    void OnRoundEnded(LFB message) {
      ball.JC();
      buildPlayerC.FE();
      ResetPlayerDelayed();
    }
    void OnPrepareToReceive(XZD message) {
      FL.IB(">>>>>>>>>> OnPrepareToReceive", new object[0]);
      ball.IC();
      buildPlayerC.GE();
    }
    void OnPositionReset(HZD message) {
      moveToFrontBehaviour.IB();
      player.IQ();
      player.JQ();
      player.DM.DB = false;
      // x is UJ.EB of player.LM with -2 and 2, y is IGD.AB.y, and z is UJ.AB of IGD.AB.z
      // multiplied by UJ.TB of player.NM.
      player.CM = new Vector3(UJ.EB(player.LM, -2f, 2f), IGD.AB.y, UJ.AB(IGD.AB.z) * UJ.TB(player.NM));
    }
    void OnReturnToIdle(YZD message) {
      moveToFrontBehaviour.HB();
    }
    void OnMatchStarted(ZZD message) {
      StartSession(timer);
      WHD.FB = true;
    }
    void OnRestartServe(BAE message) {
      ball.JC();
      clickManager.LB();
      player.IQ();
      player.JQ();
      player.CM = IGD.AB;
      player.DM.DB = false;
      player.UM();
    }
    void OnVersusMatchEntered(EZD message) {
      HJB.EB("Versus Match");
      player.KQ();
      clickManager.MB();
      moveToFrontBehaviour.HB();
    }
    void OnServeWhenReady(EAE message) {
      FL.IB(">>>>>>>>>> OnServeWhenReady", new object[0]);
      ball.HC();
      buildPlayerC.HE();
      buildPlayerC.ND();
    }
    void ResetPlayerDelayed() {
      // Hands ResetPlayer to the object returned by BJ.AB(0.8f) instead of calling it directly;
      // both point end and round end take this path.
      BJ.AB(0.8f).BB(ResetPlayer);
    }
    /// <summary>
    /// Sets RM back to 0f, the value the constructor used, after the IQ/JQ pair and the click
    /// manager's LB.
    /// </summary>
    void ResetPlayer() {
      player.IQ();
      player.JQ();
      clickManager.LB();
      player.RM(0f);
    }
  }
}
