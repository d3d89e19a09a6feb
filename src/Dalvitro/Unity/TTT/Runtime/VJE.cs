/*
 * Runs a versus match driven by a DKE serve sensor. The constructor builds the local FGD player, a
 * PJE and an ONE participant, the ZJE ball, a UJE scanner, an NYB click manager, a UYB placement
 * manager and a VEE hand stack. It then wires ten DKE events, five XBD rally callbacks and eleven
 * ZC.YC messages into handlers that forward each phase to those parts. The UKC timer model and the
 * per-tick WriteState callback only exist once a ZZD message runs StartSession.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  using UnityEngine;
  public sealed class VJE : IDisposable {
    readonly FGD player;
    readonly NYB clickManager;
    readonly ZJE ball;
    readonly UJE ball_sphere_scanner;
    readonly TC handler;
    readonly OCB timer;
    readonly UYB placementManager;
    readonly VEE handStackMovement;
    readonly WDD buildPlayerC;
    readonly ONE buildPlayerL;
    readonly DKE sensorServe;
    UKC timerModel;
    public VJE(OBB matchSettings, OCB matchTimer, ADB ballSettings) {
      HJB.EB("Versus Match");
      timer = matchTimer;
      handler = new TC();
      player = new FGD(matchSettings.NB.QC, null, null, null, false, null, true);
      player.BQ();
      player.RM(0f);
      buildPlayerC = CreatePlayerC(matchTimer, matchSettings.SB, matchSettings.NB.FD);
      buildPlayerL = CreatePlayerL(matchTimer, matchSettings.TB);
      ball = new ZJE(matchTimer, player, ballSettings);
      ball.BC += () => buildPlayerL.VE();
      ball_sphere_scanner = new UJE(FGD.DGD.AB);
      clickManager = new NYB(player, buildPlayerC.GD, buildPlayerL.GD);
      // DKE takes both participants, so it must be built after them; WC hands it the player before
      // any handler is attached.
      sensorServe = new DKE(matchSettings.QB, matchSettings.PB, buildPlayerC, buildPlayerL);
      sensorServe.WC(player);
      sensorServe.BC += OnServe;
      sensorServe.CC += OnServeReleased;
      sensorServe.DC += OnRallyResolved;
      sensorServe.EC += OnFirstBounce;
      sensorServe.FC += OnTimerStep;
      sensorServe.GC += OnSecondBounce;
      sensorServe.HC += OnBallLost;
      sensorServe.IC += OnServeRestarted;
      sensorServe.JC += OnReturnStarted;
      sensorServe.LC += OnReturnEnded;
      // XC is called only after all ten handlers are attached, so any event it raises already
      // reaches them.
      sensorServe.XC();
      WEE placeInSceneClient = new WEE(handler, matchTimer);
      placementManager = new UYB();
      handStackMovement = new VEE(placeInSceneClient);
      // The placement manager follows the PJE's side model and the hand stack follows the ONE's;
      // later handlers update both side by side.
      placementManager.PD.XB(buildPlayerC.FD);
      handStackMovement.MD.UB(buildPlayerL.FD);
      XBD.VB(OnRallyLost, OnRallyLostBy, OnRallyWon, OnRallyWonBy, OnRallyFinished);
      XBD.XC.PC(player);
      XBD.XC.QC(buildPlayerC.GD, buildPlayerL.GD);
      ZC.YC.WC<EMB>(OnPause, (RC)handler);
      ZC.YC.WC<GLB>(OnGameLeft, (RC)handler);
      ZC.YC.WC<DZD>(OnRallyStopped, (RC)handler);
      ZC.YC.WC<EZD>(OnVersusMatchEntered, (RC)handler);
      ZC.YC.WC<JZD>(OnPointEnded, (RC)handler);
      ZC.YC.WC<XZD>(OnPrepareToReceive, (RC)handler);
      ZC.YC.WC<HZD>(OnPositionReset, (RC)handler);
      ZC.YC.WC<ZZD>(OnMatchStarted, (RC)handler);
      ZC.YC.WC<YZD>(OnReturnToIdle, (RC)handler);
      ZC.YC.WC<MFB>(OnMatchStopped, (RC)handler);
      ZC.YC.WC<EAE>(OnServeWhenReady, (RC)handler);
    }
    static PJE CreatePlayerC(OCB matchTimer, [FF] MY settings, [FF] CTB paddleSettings) {
      return PJE.OG(settings, matchTimer);
    }
    static ONE CreatePlayerL(OCB matchTimer, [FF] MY settings) {
      return ONE.OG(settings, matchTimer);
    }
    public void Dispose() {
      handler.Dispose();
      IJ.AB((IDisposable)clickManager);
      IJ.AB((IDisposable)ball);
      IJ.AB((IDisposable)ball_sphere_scanner);
      IJ.AB((IDisposable)buildPlayerC);
      IJ.AB((IDisposable)placementManager);
      IJ.AB((IDisposable)buildPlayerL);
      IJ.AB((IDisposable)handStackMovement);
      IJ.AB((IDisposable)sensorServe);
      if (XBD.XC != null) {
        XBD.XC.RC(player);
        XBD.XC.SC(buildPlayerC.GD, buildPlayerL.GD);
      }
    }
    /// <summary>
    /// timerModel is kept in a field because OnServe, OnTimerStep, OnPrepareToReceive,
    /// OnServeWhenReady and WriteState all use it, so they depend on a ZZD message having run this
    /// method first.
    /// </summary>
    void StartSession() {
      DID.ZHD.FB.EX = player;
      DID.ZHD.FB.KX(MQB.CB);
      WHD.FB = false;
      WHD.EB();
      timerModel = DID.ZHD.EB.BZ(player, 1f);
      timerModel.UJ = true;
    }
    void OnRallyFinished(CGD target) {
      sensorServe.MC();
      clickManager.IB();
      ball_sphere_scanner.FB();
    }
    /// <summary>
    /// DKE supplies the serving side model and server JHB; the side model is passed to both PD and
    /// MD.
    /// </summary>
    void OnServe(OCD sideModel, JHB server) {
      player.DQ();
      clickManager.JB(server);
      timerModel.MO();
      ball_sphere_scanner.GB();
      placementManager.PD.QB(sideModel);
      handStackMovement.MD.OB(sideModel);
    }
    void OnServeReleased() {
      ball.CC();
      timer.MC();
    }
    /// <summary>
    /// Every rally outcome is reported to DKE first (NC with the given reason, NC with HED.BB or
    /// HED.CB, or OC), and only then does EQ or FQ run on the target.
    /// </summary>
    void OnRallyWonBy(CGD target, HED reason) {
      sensorServe.NC(reason);
      target.EQ();
    }
    void OnRallyLost(CGD target) {
      sensorServe.NC(HED.BB);
      target.FQ();
      ball_sphere_scanner.HB(target.CM);
      placementManager.PD.RB();
      handStackMovement.MD.QB(HED.BB);
    }
    /// <summary>
    /// The HED reason goes to the scanner and placement manager but not to the hand stack's PB, and
    /// DKE is told HED.CB whatever the reason.
    /// </summary>
    void OnRallyLostBy(CGD target, HED reason) {
      sensorServe.NC(HED.CB);
      target.FQ();
      ball_sphere_scanner.IB(target.CM, reason);
      placementManager.PD.SB(reason);
      handStackMovement.MD.PB();
    }
    void OnRallyWon(CGD target) {
      sensorServe.OC();
      target.EQ();
      placementManager.PD.TB();
      handStackMovement.MD.RB();
    }
    /// <summary>
    /// Registered with the match timer in OnMatchStarted. Each call publishes the scanner's x, z
    /// and OB flag as IME, and timerModel.LO as KME.
    /// </summary>
    void WriteState(OCB matchTimer) {
      var position = new IME(ball_sphere_scanner.NB.x, ball_sphere_scanner.NB.z, ball_sphere_scanner.OB);
      var time = new KME(timerModel.LO);
      matchTimer.OC<IME>((position));
      matchTimer.OC<KME>((time));
    }
    void OnRallyResolved(OCD sideModel) {
      var placement = placementManager.PD;
      // A null SP or KP becomes Vector3.zero. The hand stack receives non-null values through
      // PAG.CB, while the placement manager gets them unchanged.
      placement.YB(sideModel, player.SP ?? Vector3.zero, player.WP, player.UP, player.KP ?? Vector3.zero);
      handStackMovement.MD.VB(sideModel, !player.SP.HasValue ? Vector3.zero : PAG.CB(player.SP.Value), player.WP, player.UP, !player.KP.HasValue ? Vector3.zero : PAG.CB(player.KP.Value));
      var placed = placementManager.QD();
      var stack = handStackMovement.ND();
      // A non-null QD result is published as YYD on ZC.YC. A non-null ND result has HB called,
      // then its GB is published as IHE on the match timer, followed by timer.MC.
      if (placed != null) ZC.YC.OC<YYD>((new YYD(placed)));
      if (stack != null) {
        stack.HB();
        timer.OC<IHE>(new IHE(stack.GB));
        timer.MC();
      }
    }
    /// <summary>
    /// Calls LD on both participants and RD/OD on the placement manager and hand stack;
    /// OnMatchStopped makes the same RD/OD pair of calls.
    /// </summary>
    void OnPause(EMB message) {
      buildPlayerC.LD();
      buildPlayerL.LD();
      player.RM(0.8f);
      placementManager.RD();
      handStackMovement.OD();
    }
    void OnFirstBounce() {
      placementManager.PD.VB();
      handStackMovement.MD.SB();
    }
    void OnTimerStep() {
      timerModel.NO();
    }
    void OnPointEnded(JZD message) {
      ball.DC();
      ball_sphere_scanner.JB();
      ResetPlayerDelayed();
    }
    void OnGameLeft(GLB message) {
      WHD.FB = false;
      buildPlayerC.LD();
      buildPlayerL.LD();
      player.RM(0.8f);
    }
    void OnSecondBounce() {
      placementManager.PD.WB();
      handStackMovement.MD.TB();
    }
    void OnRallyStopped(DZD message) {
      player.GQ();
      clickManager.KB();
      ball.EC();
      sensorServe.PC();
    }
    /// <summary>
    /// Shares the scanner's JB call and the delayed reset with OnPointEnded, and differs only in
    /// the ball call (HC instead of DC).
    /// </summary>
    void OnBallLost() {
      ball.HC();
      ball_sphere_scanner.JB();
      ResetPlayerDelayed();
    }
    /// <summary>
    /// Same as OnServeWhenReady except for the ball call, GC instead of FC; both call OO on
    /// timerModel, KB on the scanner and VC on DKE.
    /// </summary>
    void OnPrepareToReceive(XZD message) {
      FL.IB(">>>>>>>>>> OnPrepareToReceive", new object[0]);
      ball.GC();
      timerModel.OO();
      ball_sphere_scanner.KB();
      sensorServe.VC();
    }
    void OnPositionReset(HZD message) {
      sensorServe.UC();
      player.IQ();
      player.JQ();
      player.DM.DB = false;
      // Uses the same position formula as QJE's OnPositionReset, with UJ.EB of player.LM with -2
      // and 2 as x.
      player.CM = new Vector3(UJ.EB(player.LM, -2f, 2f), IGD.AB.y, UJ.AB(IGD.AB.z) * UJ.TB(player.NM));
    }
    void OnReturnToIdle(YZD message) {
      sensorServe.QC();
      buildPlayerC.ND();
      buildPlayerL.ND();
    }
    void OnMatchStopped(MFB message) {
      sensorServe.RC();
      placementManager.RD();
      handStackMovement.OD();
    }
    void OnMatchStarted(ZZD message) {
      StartSession();
      timer.RC(WriteState, (RC)handler);
      WHD.FB = true;
      sensorServe.SC();
    }
    void OnServeRestarted() {
      ball.HC();
      ball_sphere_scanner.JB();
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
      sensorServe.TC();
    }
    void OnServeWhenReady(EAE message) {
      FL.IB(">>>>>>>>>> OnServeWhenReady", new object[0]);
      ball.FC();
      timerModel.OO();
      ball_sphere_scanner.KB();
      sensorServe.VC();
    }
    void OnReturnStarted() {
      placementManager.PD.AC();
      handStackMovement.MD.XB();
    }
    void OnReturnEnded() {
      placementManager.PD.BC();
      handStackMovement.MD.YB();
    }
    void ResetPlayerDelayed() {
      // Hands ResetPlayer to BJ.AB(0.8f) instead of calling it directly, after both a point end
      // and a lost ball.
      BJ.AB(0.8f).BB(ResetPlayer);
    }
    void ResetPlayer() {
      player.IQ();
      player.JQ();
      clickManager.LB();
      player.RM(0f);
    }
  }
}
