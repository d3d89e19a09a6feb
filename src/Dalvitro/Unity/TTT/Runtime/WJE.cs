/*
 * Drives one NHD paddle avatar placed at a side-dependent home position, with serve, stroke, idle
 * and receive behaviours attached to its VDD. Serve and receive hits go to OnHit, and misses go to
 * the ID subscribers. The public phase methods swap the stroke behaviour's TC, start or stop
 * behaviours, and tween the avatar between table, receive and home positions. Each match-timer
 * tick publishes the avatar state as JME, and each hit is published as HME, which this object
 * itself consumes.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  using UnityEngine;
  public sealed class WJE : OIE, WDD, IDisposable {
    #region Fields
    /// <summary>
    /// Starting both handler chains from a private no-op keeps hitHandlers() and missHandlers()
    /// callable when nobody has subscribed.
    /// </summary>
    static Action<CGD> EmptyHit = v => { };
    static Action EmptyMiss = () => { };
    readonly PCD model;
    Action<CGD> hitHandlers = EmptyHit;
    readonly int side;
    readonly OCB timer;
    readonly TC handler = new TC();
    readonly LHD aimTarget;
    readonly UG inputState = new UG();
    PAD activeBehaviour;
    Action missHandlers = EmptyMiss;
    readonly TJE velocityTracker;
    readonly MHD avatar;
    readonly SDD serveBehaviour;
    CGD player;
    readonly RDD strokeBehaviour;
    readonly TDD idleBehaviour;
    readonly TAD receiveBehaviour;
    readonly UDD behaviours;
    readonly Vector3 homePosition;
    #endregion
    #region Properties
    public JHB GD { get { return avatar; } }
    public OCD FD { get { return model; } }
    #endregion
    #region Constructors
    public WJE(PCD sideModel, CTB settings, OCB matchTimer) {
      model = sideModel;
      timer = matchTimer;
      side = sideModel.RB.EB;
      // A side value of 1 gives a home of (0, 3.5, 5.5), and -1 gives (0, 3.5, -5.5).
      homePosition = new Vector3(0f, 3.5f, 5.5f * side);
      var tableState = sideModel.TB.RB;
      avatar = new NHD(sideModel.SB, homePosition, tableState.YB, sideModel.NB, side);
      avatar.SM(0f);
      velocityTracker = new TJE(avatar);
      aimTarget = new LHD();
      behaviours = avatar.PM<VDD>();
      // QJ binds the VDD to the avatar before the four behaviours are added, and RJ runs only
      // after all four are in PJ.
      behaviours.QJ(avatar);
      behaviours.PJ.Add(serveBehaviour = new SDD(side, sideModel.TB));
      behaviours.PJ.Add(strokeBehaviour = new RDD(tableState, settings, side));
      behaviours.PJ.Add(idleBehaviour = new TDD());
      behaviours.PJ.Add(receiveBehaviour = new TAD(side, sideModel.TB));
      behaviours.RJ();
      serveBehaviour.KC += OnHit;
      // The lambda reads missHandlers when LC fires, so handlers added through ID after
      // construction are still called.
      serveBehaviour.LC += () => missHandlers();
      receiveBehaviour.KC += OnHit;
      receiveBehaviour.LC += () => missHandlers();
      matchTimer.RC(WriteState, (RC)handler);
      // The HME that OnHit publishes comes back here, and OnHitReported reads player.CM, so PD
      // must have set player before any hit.
      matchTimer.QC<HME>(OnHitReported, (RC)handler);
      ZC.YC.WC<ILB>(OnRelay, (RC)handler);
    }
    #endregion
    #region Interface members
    public event Action<CGD> HD {
      add { hitHandlers += value; }
      remove { hitHandlers -= value; }
    }
    public event Action ID {
      add { missHandlers += value; }
      remove { missHandlers -= value; }
    }
    #endregion
    #region Public methods and operators
    public void DE() {
    }
    public void Dispose() {
      handler.Dispose();
      IJ.AB(velocityTracker);
    }
    public void JD(XYB target) {
    }
    public void KD() {
      avatar.RM(0f);
    }
    public void EE() {
    }
    /// <summary>
    /// LD calls NJ.MB, inputState.BB, behaviours.SJ and model.TB.UB; ND makes the paired calls
    /// NJ.OB, inputState.CB, behaviours.TJ and model.TB.WB.
    /// </summary>
    public void LD() {
      NJ.MB(avatar, false);
      inputState.BB();
      behaviours.SJ();
      model.TB.UB();
    }
    /// <summary>
    /// FE and GE are identical, as are TG and WG.
    /// </summary>
    public void FE() {
      MoveToTablePosition();
      StopStroke();
    }
    public void GE() {
      MoveToTablePosition();
      StopStroke();
    }
    /// <summary>
    /// The receive stroke is armed only once the tween reaches the receive position, in
    /// OnReceivePositionReached.
    /// </summary>
    public void HE() {
      PrepareReceive();
      MoveToReceivePosition(OnReceivePositionReached);
    }
    public void TG() {
      ResetIdle();
      ActivateServe();
    }
    /// <summary>
    /// UG and XG both restart the stroke after UJ.YB of the table state's VB; after that, UG sets
    /// QDD and activates the serve, while XG only swaps in YDD.
    /// </summary>
    public void UG() {
      ResumeStrokeAfterDelay();
      ActivateDefaultServe();
    }
    public void VG() {
      StartDefaultStroke();
    }
    public void WG() {
      ResetIdle();
      ActivateServe();
    }
    public void XG() {
      ResumeStrokeAfterDelay();
      SetAlternateStroke();
    }
    public void YG() {
      StopStroke();
    }
    public void MD() {
      avatar.CM = homePosition;
      avatar.EM = ZJ.KB(Vector3.zero);
    }
    public void ND() {
      NJ.OB(avatar, false);
      inputState.CB();
      behaviours.TJ();
      model.TB.WB();
    }
    public void OD() {
      QD();
    }
    public void PD(CGD target) {
      player = target;
      serveBehaviour.MC(target);
      receiveBehaviour.MC(target);
      aimTarget.BB(target);
      strokeBehaviour.MC(target);
      avatar.OQ(target);
    }
    public void QD() {
      avatar.SM(0f);
    }
    public void ZG() {
      MoveToTablePosition();
    }
    #endregion
    #region Private methods
    void StartDefaultStroke() {
      idleBehaviour.YB(0f);
      strokeBehaviour.TC = new PDD();
      strokeBehaviour.YB(0f);
    }
    void SetAlternateStroke() {
      strokeBehaviour.TC = new YDD();
    }
    void ResumeStrokeAfterDelay() {
      idleBehaviour.YB(0f);
      float delay = UJ.YB(model.TB.RB.VB, 0.2f, 0f);
      strokeBehaviour.YB(delay);
    }
    void ResetIdle() {
      idleBehaviour.YB(0f);
    }
    /// <summary>
    /// activeBehaviour must already be set by ActivateServe, ActivateDefaultServe or
    /// OnReceivePositionReached, and its VB must be a TJB; OnRecoveryFinished is the callback
    /// passed to BB.
    /// </summary>
    void StartHitRecovery() {
      strokeBehaviour.XB();
      idleBehaviour.XB();
      ((TJB)activeBehaviour.VB).MC().BB(avatar, side, OnRecoveryFinished);
    }
    void ActivateServe() {
      activeBehaviour = serveBehaviour;
      strokeBehaviour.TC = model.WB();
      serveBehaviour.YB(0f);
    }
    void StopStroke() {
      strokeBehaviour.XB();
    }
    /// <summary>
    /// Recovery starts first, then target.OP.JB receives the target's CM and DM.BB, subscribers are
    /// told, and an HME carrying hitVelocity goes to the match timer.
    /// </summary>
    void OnHit(CGD target, Vector3 hitVelocity) {
      StartHitRecovery();
      target.OP.JB(target.CM, target.DM.BB);
      hitHandlers(target);
      timer.OC<HME>(new HME(hitVelocity));
    }
    void OnHitReported(HME message) {
      model.TB.RB.DC(player.CM);
    }
    void OnRelay(ILB message) {
      ZC.YC.OC<NZD>(new NZD());
    }
    void WriteState(OCB matchTimer) {
      // JME carries avatar.WL, the avatar position and the TJE result; RJE.VW accepts this type.
      matchTimer.OC<JME>(new JME(avatar.WL, avatar.CM, velocityTracker.EB()));
    }
    void ActivateDefaultServe() {
      activeBehaviour = serveBehaviour;
      strokeBehaviour.TC = new QDD();
      serveBehaviour.YB(0f);
    }
    void OnRecoveryFinished() {
      // The next stroke is an NAD built from model.TB.ZB for this side, restarted after UJ.YB of
      // the table state's SB with 0.2 and 0.
      strokeBehaviour.TC = new NAD(model.TB.ZB(model.TB.RB.RB, side));
      strokeBehaviour.XB();
      strokeBehaviour.YB(UJ.YB(model.TB.RB.SB, 0.2f, 0f));
      idleBehaviour.YB(0f);
    }
    void MoveToReceivePosition(Action onComplete) {
      idleBehaviour.YB(0f);
      var target = receiveBehaviour.SC.ZC(side);
      var distance = (avatar.CM - target).magnitude;
      // For a distance of 3, distance / 6 is 0.5, which is then passed to UJ.EB with 0.3 and 1.
      var duration = UJ.EB(distance / 6f, 0.3f, 1f);
      avatar.SM(0f);
      NJ.JB(avatar, null, iTween.EaseType.easeInOutQuad, null, null, null, duration, target.x, target.y, target.z, null, iTween.LoopType.none, onComplete, null);
    }
    void PrepareReceive() {
      receiveBehaviour.RC();
    }
    void OnReceivePositionReached() {
      NJ.XB(avatar, true);
      serveBehaviour.XB();
      activeBehaviour = receiveBehaviour;
      var receiveArea = receiveBehaviour.SC;
      aimTarget.CB(receiveArea.YC(side));
      strokeBehaviour.TC = new OAD();
      strokeBehaviour.YB(0f);
      idleBehaviour.YB(0f);
      receiveBehaviour.YB(0f);
    }
    void MoveToTablePosition() {
      // Tweens toward model.TB.TB(side) and runs NJ.SB alongside it, both linear over 0.3.
      NJ.JB(avatar, null, iTween.EaseType.linear, null, null, model.TB.TB(side), 0.3f, null, null, null, null, iTween.LoopType.none, null, null);
      NJ.SB(avatar, null, iTween.EaseType.linear, null, iTween.LoopType.none, 0.3f, null, null, null, 0f, null);
    }
    #endregion
  }
}
