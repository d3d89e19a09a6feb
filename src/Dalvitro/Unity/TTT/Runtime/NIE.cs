/*
 * Connects a player object (THD) to a sensor router. Each acceleration, angular-velocity and
 * direction sample is passed to the active controller, the handlers and two short position
 * histories. Settings from UQB.UB are applied once in the constructor and again on every change.
 * Dispose removes these subscriptions. A DWC swing reports hits: the hit raises HD, and an RFD
 * item goes through JD to the overridable BE. PIE overrides BE to send items to its current SIE
 * state, and those states call back through MIE to start or end a drop on SF (TD, UD, RD). QIE is
 * a separate overlay that updates three labels every 60 frames.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
   /// <summary>
   /// Subclasses extend the class through AE (runs last in Dispose), BE (gets every item passed to
   /// JD) and CE (runs at the end of LD).
   /// </summary>
   public abstract class NIE : WDD, IDisposable {
      private readonly ECD strokeHandler;
      protected readonly DWC swing;
      private readonly Func<DLC> snapshotFactory;
      protected readonly THD player;
      private readonly FCD velocityFilter;
      private readonly IK<Vector3> positionHistory;
      private readonly EED accelerationHandler;
      private readonly QB tracker;
      private readonly IK<Vector3> trackerHistory;
      private readonly GCD rotationHandler;
      private readonly EWC sensorRouter;
      private readonly CLC settings;
      protected readonly TC subscriptions;

      /// <summary>
      /// Set only by PD and read by TD as the stroke for a drop, so it is null until PD has been
      /// called.
      /// </summary>
      private CGD currentStroke;
      /// <summary>
      /// Set in the constructor by OnControlModeChanged and replaced on every mode change. The
      /// sensor handlers, KD and QD call it directly.
      /// </summary>
      private ZBD controller;
      private Boolean disposed;

      /// <summary>
      /// TD clears this and OnDropCompleted sets it. UD posts ILB only while it is still false, so
      /// ILB is not posted by both paths for one drop.
      /// </summary>
      private Boolean dropCompleted;
      private OCD context;

      protected NIE(
         UCD context,
         GHB sessionId,
         Byte playerId,
         UInt16 opponentId,
         CLC settings,
         Boolean canCreateNewPartner = true
      ) {
         this.settings = settings;
         this.subscriptions = new TC();

         // The lambda reads the tracker when it runs, not when it is created. The tracker is
         // assigned a few lines later, but the lambda is only handed out in YD and ZD.
         this.snapshotFactory = () => new DLC(this.tracker.HB, this.trackerHistory.HB());
         this.FD = context;
         // The context is cast to QCD here, so a UCD of any other type throws
         // InvalidCastException.
         this.player = new THD(playerId, opponentId, sessionId, false, ((QCD) context).NB);
         ((KHB) this.player).YO += this.OnPlayerStroke;

         this.tracker = EI.AB();
         // Both histories are built with this size of 3.
         var arraySize = 3;
         // The sampler reads the player's CM each time it is called, so the history follows the
         // player's current value.
         this.positionHistory = new IK<Vector3>(0.01f, arraySize, () => ((QD) this.player).CM);
         this.trackerHistory = new IK<Vector3>(0.03f, arraySize, () => this.tracker.HB);

         this.accelerationHandler = new EED(this.player);
         this.rotationHandler = new GCD(this.player);
         this.strokeHandler = new ECD(this.player);
         this.velocityFilter = new FCD(this.player);
         this.swing = new DWC(this.player) {
            NB = this.settings.EC()
         };
         // The lambda reads ID when it runs, so handlers added to ID after construction are still
         // called.
         this.swing.MB += () => this.ID();
         this.swing.LB += this.OnSwingHit;

         // Defaults to no delay. TD calls it once per drop to get the delay for SF.PB.
         this.TF = () => 0f;
         this.SF = new IGD(canCreateNewPartner);
         this.sensorRouter = new EWC();
         MNC.HB(KB.NB);
         MNC.EB(KB.NB, this.sensorRouter);
         // One listener carries all three sensor events.
         var listener = ((QD) this.sensorRouter).PM<NB>();
         listener.AI += this.OnAcceleration;
         listener.WH += this.OnAngularVelocity;
         listener.IK += this.OnDirectionChanged;

         // Both message subscriptions go into TC, and Dispose releases them all at once.
         ZC.YC.WC<QOB>(this.OnPlayModeReceived, this.subscriptions);
         ZC.YC.WC<CS>(this.OnConnectionReceived, this.subscriptions);

         UQB.UB.UB += this.OnStyleChanged;
         UQB.UB.VB += this.OnSensitivityChanged;
         UQB.UB.WB += this.OnGameSpeedChanged;
         UQB.UB.XB += this.OnControlModeChanged;
         // These calls apply the current settings before any change event arrives. Sensitivity is
         // not pushed here; for modes other than KQB.BB, OnControlModeChanged copies UQB.UB.CC
         // itself.
         this.OnControlModeChanged(UQB.UB.EC);
         this.OnStyleChanged(UQB.UB.AC);
         this.OnGameSpeedChanged(UQB.UB.DC);
      }
      public IGD SF { get; private set; }
      public Func<Single> TF { get; set; }
      public JHB GD => this.player;
      public OCD FD {
         get => this.context;
         private set => this.context = value;
      }
      /// <summary>
      /// Both events start with no-op handlers, so they can be raised without a null check.
      /// </summary>
      public event Action<CGD> HD = _ => { };
      public event Action ID = () => { };

      public void Dispose() {
         // The flag makes a second Dispose call do nothing.
         if (this.disposed) return;
         this.disposed = true;
         this.subscriptions.Dispose();
         UQB.UB.UB -= this.OnStyleChanged;
         UQB.UB.VB -= this.OnSensitivityChanged;
         UQB.UB.WB -= this.OnGameSpeedChanged;
         UQB.UB.XB -= this.OnControlModeChanged;
         FWF.AB(this.SF);
         FWF.AB(this.player);
         FWF.AB(this.positionHistory);
         FWF.AB(this.trackerHistory);
         FWF.AB(this.sensorRouter);
         FWF.AB(this.strokeHandler);
         MNC.KB(KB.NB);
         MNC.JB(KB.NB);
         // The subclass hook runs after all of the base teardown.
         this.AE();
      }
      protected virtual void AE() { }
      /// <summary>
      /// This public entry is also used internally for RFD on a hit and KWC when a drop completes.
      /// </summary>
      public void JD(XYB item) => this.BE(item);
      protected virtual void BE(XYB item) { }

      public void KD() => this.controller.LB();

      /// <summary>
      /// Start sequence: MNC.GB, clear both histories, SF.QB, reset the controller through KD, then
      /// the CE hook. ND and OD undo it with MNC.IB and QD.
      /// </summary>
      public void LD() {
         MNC.GB(KB.NB);
         this.positionHistory.JB();
         this.trackerHistory.JB();
         this.SF.QB();
         this.KD();
         this.CE();
      }

      public void MD() { }

      /// <summary>
      /// Same as OD, but it also calls SF.RB.
      /// </summary>
      public void ND() {
         MNC.IB(KB.NB);
         this.QD();
         this.SF.RB();
      }

      public void OD() {
         MNC.IB(KB.NB);
         this.QD();
      }
      public void PD(CGD stroke) {
         this.currentStroke = stroke;
         this.strokeHandler.KB(stroke);
      }
      public void QD() => this.controller.NB();

      /// <summary>
      /// Detaches the ZS handler that TD attached, then calls SF.OB. Unlike UD, it posts no ILB and
      /// skips SF.MB.
      /// </summary>
      protected void RD() {
         ((KHB) this.player).ZS -= this.SF.NB;
         this.SF.OB();
      }

      protected void SD() => this.strokeHandler.LB();

      /// <summary>
      /// After a direction change, both histories restart empty. The swing is told UB only while
      /// the player's WL is false.
      /// </summary>
      private void OnDirectionChanged(Vector3 _) {
         this.controller.PB();
         this.positionHistory.JB();
         this.trackerHistory.JB();
         if (!((QD) this.player).WL) this.swing.UB();
      }

      /// <summary>
      /// Both histories take their samples here, so they record at the rate of acceleration events.
      /// </summary>
      private void OnAcceleration(Vector3 acceleration) {
         if (!((QD) this.player).WL) this.swing.TB();
         this.controller.OB(acceleration);
         this.accelerationHandler.CB();
         this.rotationHandler.DB();
         this.positionHistory.IB();
         this.trackerHistory.IB();
      }

      private void OnAngularVelocity(Vector3 velocity) {
         this.controller.MB(velocity);
         this.accelerationHandler.BB();
         this.rotationHandler.CB();
         this.strokeHandler.JB();
         // The filter gets the position history's current HB result on every angular-velocity
         // sample.
         this.velocityFilter.EB(this.positionHistory.HB());
      }

      /// <summary>
      /// The RFD item goes through JD before HD is raised. With PIE, the current state's BB
      /// therefore runs before any HD listener sees the stroke.
      /// </summary>
      private void OnSwingHit(CGD stroke, Vector3 _) {
         this.swing.QB(0.6f);
         this.swing.UB();
         this.strokeHandler.MB();
         this.JD(new RFD());

         stroke.OP.JB(((OD) stroke).CM, ((OD) stroke).DM.BB);
         this.HD(stroke);
      }

      private void OnPlayModeReceived(QOB message) => ((IHB) this.player).UO(message.GC);

      /// <summary>
      /// Takes a snapshot of the player's CM, the position history, the tracker and the tracker
      /// history at the moment the player reports a stroke, and gives it to the swing with that
      /// stroke.
      /// </summary>
      private void OnPlayerStroke(CGD stroke) {
         var snapshot = new ELC(((QD) this.player).CM, this.positionHistory.HB(), this.tracker.HB, this.trackerHistory.HB());
         this.swing.PB(stroke, snapshot);
      }

      /// <summary>
      /// KQB.BB uses HCD and leaves the controller's KB unset. Every other mode first calls RM(0f)
      /// on the player, then uses BCD with KB taken from UQB.UB.CC.
      /// </summary>
      private void OnControlModeChanged(KQB mode) {
         if (mode == KQB.BB) {
            this.SetController(new HCD(this.player, this.sensorRouter));
            return;
         }
         ((QD) this.player).RM(0f);
         this.SetController(new BCD(this.player, this.sensorRouter));
         this.controller.KB = UQB.UB.CC;
      }

      private void OnStyleChanged(LQB style) {
         ((KHB) this.player).ZO = style;
         // Style LQB.AB gives 2.9; every other style gives 3.
         this.strokeHandler.IB = style == LQB.AB ? 2.9f : 3f;
      }

      /// <summary>
      /// Goes to whichever controller is active. A later mode change builds a new controller, which
      /// does not keep this value.
      /// </summary>
      private void OnSensitivityChanged(Single value) => this.controller.KB = value;
      private void OnGameSpeedChanged(Single value) => ((KHB) this.player).AT = TWF.DB(value, 0.3f, 1f);

      protected virtual void CE() { }

      private void OnConnectionReceived(CS message) => ((IHB) this.player).TS((Int32) message.XB);

      /// <summary>
      /// Starts a drop. It clears the completion flag, resets the swing with RB, and passes SF the
      /// current stroke, the TF delay, the swing's SB and RB callbacks, and OnDropCompleted. It
      /// then attaches SF.NB to the player's ZS event; UD and RD detach it.
      /// </summary>
      protected void TD() {
         this.dropCompleted = false;
         this.swing.RB();
         var drop = this.SF;
         var stroke = this.currentStroke;
         var delay = this.TF();
         drop.PB(
            stroke,
            delay,
            this.swing.SB,
            this.swing.RB,
            this.OnDropCompleted
         );
         ((KHB) this.player).ZS += this.SF.NB;
      }

      /// <summary>
      /// Ends a drop. ILB is posted here only if OnDropCompleted did not already post it. It then
      /// detaches SF.NB and calls SF.MB before SF.OB.
      /// </summary>
      protected void UD() {
         if (!this.dropCompleted)
            ZC.YC.OC(new ILB());

         ((KHB) this.player).ZS -= this.SF.NB;
         this.SF.MB();
         this.SF.OB();
      }

      protected void VD() => this.strokeHandler.MB();
      private void SetController(ZBD controller) {
         this.controller = controller;
         // Every new controller gets JB set to ODD.AB before use.
         this.controller.JB = ODD.AB;
      }

      /// <summary>
      /// Calls TB only when WL is true, the opposite of the sensor handlers. It then binds a fresh
      /// settings source (FC) to the player's TQ and the snapshot factory, and installs it with EC
      /// as the swing's OB and NB.
      /// </summary>
      protected void YD() {
         if (((QD) this.player).WL)
            this.swing.TB();

         var source = this.settings.FC();
         source.SC(
            this.player.TQ,
            this.player,
            this.snapshotFactory,
            false
         );
         this.swing.OB = source;
         this.swing.NB = this.settings.EC();
      }

      /// <summary>
      /// Same as YD, but TB always runs and the source comes from HC, bound to QP, with GC as NB.
      /// </summary>
      protected void ZD() {
         this.swing.TB();
         var source = this.settings.HC();
         source.SC(
            this.player.QP,
            this.player,
            this.snapshotFactory,
            false
         );
         this.swing.OB = source;
         this.swing.NB = this.settings.GC();
      }

      /// <summary>
      /// Marks the drop done, posts ILB, then sends KWC through JD; in PIE that KWC reaches the
      /// current state's DB.
      /// </summary>
      private void OnDropCompleted() {
         this.dropCompleted = true;
         ZC.YC.OC(new ILB());
         this.JD(new KWC());
      }
   }

   /// <summary>
   /// Adds a three-state machine that starts in idle. The explicit MIE members expose the protected
   /// base steps to the states.
   /// </summary>
   public sealed class PIE : NIE, OIE, MIE {
      private readonly TC stateSubscriptions;
      private readonly TJE recorder;
      private readonly SIE primaryState;
      private readonly SIE secondaryState;
      private readonly SIE idleState;
      private SIE currentState;

      public PIE(OCB container, UCD context, GHB sessionId, Byte playerId, UInt16 opponentId, CLC settings,
         Boolean canCreateNewPartner = true
      ) : base(context, sessionId, playerId, opponentId, settings, canCreateNewPartner) {
         this.stateSubscriptions = new TC();
         this.primaryState = new TIE(this);
         this.secondaryState = new UIE(this);
         this.idleState = new VIE(this);
         // The start state is assigned directly, so no GB entry call runs for it.
         this.currentState = this.idleState;
         this.recorder = new TJE(this.player);
         // Registers WriteState with the container. The registration is held in
         // stateSubscriptions, which AE disposes.
         container.RC(this.WriteState, this.stateSubscriptions);
      }

      /// <summary>
      /// From idle (VIE) or secondary (UIE), CB leads to WD and a switch to primary.
      /// </summary>
      public void DE() => this.currentState.CB();

      public void EE() => this.SwitchTo(this.idleState);

      public void FE() => this.SwitchTo(this.idleState);

      public void GE() => this.SwitchTo(this.primaryState);

      public void HE() => this.SwitchTo(this.secondaryState);

      private void WriteState(OCB container) {
         var state = new JME(((QD) this.player).WL, ((QD) this.player).CM, this.recorder.EB());
         container.OC(state);
      }

      /// <summary>
      /// The old state's exit runs before the new state's entry. For example, idle to primary runs
      /// VIE's empty FB, then TIE's EB (YD then SD). Switching to the same state runs both hooks on
      /// it.
      /// </summary>
      private void SwitchTo(SIE state) {
         this.currentState.HB();
         this.currentState = state;
         this.currentState.GB();
      }

      /// <summary>
      /// RFD comes from a swing hit and goes to BB. KWC comes from a finished drop and goes to DB.
      /// Other item types reach only the base.
      /// </summary>
      protected override void BE(XYB item) {
         base.BE(item);
         switch (item) {
         case RFD _:
            this.currentState.BB();
            break;
         case KWC _:
            this.currentState.DB();
            break;
         }
      }

      protected override void AE() {
         this.stateSubscriptions.Dispose();
         FWF.AB(this.recorder);
      }

      void MIE.RD() => this.RD();
      void MIE.SD() => this.SD();
      void MIE.TD() => this.TD();
      void MIE.UD() => this.UD();
      void MIE.VD() => this.VD();
      void MIE.WD() => this.SwitchTo(this.primaryState);

      /// <summary>
      /// Stops the swing with TB, then gives it a new QZC source and FED.
      /// </summary>
      void MIE.XD() {
         this.swing.TB();
         this.swing.OB = new QZC();
         this.swing.NB = new FED();
      }

      void MIE.YD() => this.YD();
      void MIE.ZD() => this.ZD();
   }

   /// <summary>
   /// Shows three debug labels (reliability, RTT and strength) and updates them from static
   /// counters every 60 frames.
   /// </summary>
   public sealed class QIE : IDisposable {
      private readonly DBC reliabilityLabel;
      private readonly DBC rttLabel;
      private readonly DBC strengthLabel;
      private Int32 frameCount;

      public QIE() {
         // Dispose removes this frame handler; the labels themselves are left in place.
         ZC.YC.JC += this.OnFrame;
         var color = LJ.FB(236f, 236f, 0f, 255f);
         this.reliabilityLabel = DBC.XR(
            "Reliability",
            String.Empty,
            null,
            LQ.JN.FB,
            NG.BB(NG.BB(22f)),
            null,
            EG.CB(new EG(20f, 20f)),
            null,
            60f + DBC.JU(0.1f),
            null,
            color,
            null,
            NG.BB(NG.BB(259.2857f)),
            null,
            LAC.SB,
            CBC.AB,
            EBC.AB,
            null,
            null,
            null,
            null,
            null,
            null,
            0.9f,
            null,
            null,
            null,
            false
         );
         this.rttLabel = DBC.XR(
            "RTT",
            String.Empty,
            null,
            LQ.JN.FB,
            NG.BB(NG.BB(22f)),
            null,
            EG.CB(new EG(200f, 20f)),
            null,
            60f + DBC.JU(0.1f),
            null,
            color,
            null,
            NG.BB(NG.BB(259.2857f)),
            null,
            LAC.SB,
            CBC.AB,
            EBC.AB,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            false
         );
         this.strengthLabel = DBC.XR(
            "Strength",
            String.Empty,
            null,
            LQ.JN.FB,
            NG.BB(NG.BB(57f)),
            null,
            EG.CB(new EG(480f, 20f)),
            null,
            60f + DBC.JU(0.1f),
            null,
            color,
            null,
            NG.BB(NG.BB(657.0834f)),
            null,
            LAC.TB,
            CBC.BB,
            EBC.AB,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            false
         );
      }

      public void Dispose() {
         ZC.YC.JC -= this.OnFrame;
      }

      private void OnFrame() {
         // The counter is incremented first, so updates run on frames 60, 120, and so on.
         if (++this.frameCount % 60 != 0) return;

         // When ZC.VC.EB is false, all three labels get RM(0f) and keep their old text.
         if (ZC.VC.EB)
            this.Refresh();
         else {
            ((QD) this.strengthLabel).RM(0f);
            ((QD) this.rttLabel).RM(0f);
            ((QD) this.reliabilityLabel).RM(0f);
         }
      }

      private void Refresh() {
         ((QD) this.strengthLabel).SM(0f);
         ((QD) this.rttLabel).SM(0f);
         ((QD) this.reliabilityLabel).SM(0f);

         this.strengthLabel.DU = XJ.BB("{0:N1}", new Object[] { AXF.KB });

         // A null QYF.MB shows as an empty RTT value.
         this.rttLabel.DU = XJ.BB(
            "RTT: {0}\nFlow: {1}\nAcc: {2:N2}",
            new Object[] { QYF.MB.HasValue ? QYF.MB.Value.ToString() : "", AXF.GB, AXF.BB }
         );

         // The last two values are formatted as seconds with milliseconds (ss.fff).
         this.reliabilityLabel.DU = XJ.BB(
            "Acc: {0}\nAcks: {1}\nNacks: {2}\nUnks: {3}\nSend: {4}\nValue: {5:f3}\n\n{6:N0}\n{7:ss.fff}\n{8:ss.fff}",
            new Object[] {
               PYF.AB, PYF.BB, PYF.CB, PYF.EB, PYF.DB, PYF.FB,
               WHE.VB.PB.EM.BB, WHE.VB.PB.EM.CB, DateTime.UtcNow
            }
         );

         // Quality 0.75 gives red 1−2×0.25+0.1 = 0.6 and green 1−0.3 = 0.7. Quality 0.25 gives red
         // 1+0.1 = 1.1 and green 0.5−0.3 = 0.2.
         var quality = UJ.EB(AXF.KB, 0f, 1f);
         var red = quality > 0.5f ? 1f - 2f * (quality - 0.5f) : 1f;
         red += 0.1f;
         var green = quality > 0.5f ? 1f : 2f * quality;
         green -= 0.3f;
         this.strengthLabel.QT = new Color(red, green, 0f);
      }
   }
}
