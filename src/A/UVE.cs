/*
 * Builds both sides of a networked menu where an event type, a mini game and versus settings are
 * chosen and then sent to the other player. VVE owns the connection and a state machine of HVE
 * states, and it drives AWE as its view through YC. UVE is the matching view for an SVE controller
 * and shows guest versions of the same panels. DWE turns a finished choice into a setup, hands it
 * to the session through UB and sends it to the peer. EWE sends a pending message and waits for a
 * reply or a timeout.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
namespace A
{
  /// <summary>
  /// Guest-side menu view. The constructor registers it as the controller's YC, so the controller
  /// can call into it from then on. Panels, the disconnect confirm and the opponent-quit dialog get
  /// TI values 10, 30 and 50.
  /// </summary>
  public sealed class UVE:APE<SVE>, OY, TVE, LW, DW, IDisposable { 
    private static int sharedCounter;
    private readonly PZ widgets;
    private YCF backButton;
    private BY disconnectConfirm;
    private KI screen;
    private YZ opponentQuit;
    private XY currentPanel;
    private WEF pingDisplay;
    private RW voiceChat;
    public UVE(SVE controller,PZ widgetFactory) : base(controller) {
      widgets = widgetFactory;
      controller.YC = this;
      JP(controller.JE);
    }
    /// <summary>
    /// Hides the back button, ping display and voice chat, and starts a 0.5 second linear tween on
    /// the voice chat. It then calls a straight away without waiting for the tween.
    /// </summary>
    protected override void DK(System.Action a) {
      QC.IE();
      backButton.EB();
      pingDisplay.SJ();
      ZJ.XB(voiceChat,false);
      ZJ.JB(voiceChat,null,iTween.EaseType.linear,null,null,null,0.5F,null,new System.Nullable<float>(WG.BB(WG.BB(10F))),null,null,iTween.LoopType.none,null,null);
      a();
    }
    /// <summary>
    /// Every widget field goes to UJ.AB, whether or not it was ever created.
    /// </summary>
    protected override void EK() {
      HP();
      UJ.AB(screen);
      UJ.AB(disconnectConfirm);
      UJ.AB(opponentQuit);
      UJ.AB(currentPanel);
    }
    protected override void FK() {
      screen = new KI("MultiplayerMenu",null,null,null,null,1.0F);
      backButton = ZCF.JB(screen,QC.JE);
      // The ping display is given GetPing as a delegate, so it reads the value from the session
      // connection instead of holding a copy.
      pingDisplay = new WEF(RB,screen,GetPing,new QG(WNF.OB-VG.BB(VG.BB(155F)),-WG.BB(WG.BB(15F))),new QG(WNF.OB-VG.BB(VG.BB(155F)),WG.BB(WG.BB(61F))),0.0F);
      voiceChat = OD.DB<OZ>().TempWidgets.CreateVoiceChat(screen,((AAB)QC.get_HE()).SB);
      voiceChat.VL = QG.LB(new QG(WNF.OB-VG.BB(VG.BB(278F)),-WG.BB(WG.BB(52F))));
    }
    /// <summary>
    /// ZI runs before the dialog is built. onCancel is handed to the dialog together with cb.
    /// </summary>
    public void BL(System.Action cb,System.Action onCancel) {
      ZI();
      disconnectConfirm = widgets.CreateDisconnectConfirm(cb,onCancel);
      disconnectConfirm.TI = 30;
      disconnectConfirm.WI(null);
    }
    /// <summary>
    /// Used for the first panel. Replacing an existing panel goes through SwapPanel, which also
    /// disposes the old one.
    /// </summary>
    private void ShowPanel(XY effect) {
      currentPanel = effect;
      currentPanel.TI = (10);
      currentPanel.WI(null);
    }
    public void CL(string e) {
      AZ eff = widgets.CreateEventTypeSelectGuest(e);
      ShowPanel(eff);
    }
    public void DL(string e) {
      EZ eff = widgets.CreateMiniGameSelectGuest(e);
      ShowPanel(eff);
    }
    public void EL(UW selectedEvent,UW con,ZX opp) {
      EAB eff = widgets.CreateVersusConfigGuest(selectedEvent,con,opp);
      ShowPanel(eff);
    }
    public void VK(string e) {
      ZI();
      opponentQuit = widgets.CreateOpponentQuit(e,false,JL);
      opponentQuit.TI = (50);
      // The chain runs the dialog's VI, then closes any disconnect confirm, then shows the
      // opponent-quit dialog, in that order.
      MC.EB(opponentQuit.VI).GB(HideDisconnectConfirm).GB(ShowOpponentQuit).FB(null);
    }
    /// <summary>
    /// The old panel is kept in a local before the field is overwritten, so the chain can still
    /// close and dispose it. The overlay fades out in 0.1 s. Then the new panel's VI, old BJ, old
    /// Dispose, new UI and ShowOverlay run in order. currentPanel must already be set by CL, DL or
    /// EL.
    /// </summary>
    private void SwapPanel(XY effect) {
      XY old = currentPanel;
      currentPanel = effect;
      currentPanel.TI = (10);
      backButton.GB(0.1F);
      pingDisplay.KW(0.1F);
      voiceChat.MN(0.1F);
      MC.EB(currentPanel.VI).GB(old.BJ).GB(old.Dispose).GB(currentPanel.UI).GB(ShowOverlay).FB(null);
    }
    private void ShowOpponentQuit(System.Action cb) {
      UJ.AB(disconnectConfirm);
      opponentQuit.UI(cb);
    }
    /// <summary>
    /// Calls cb even when no dialog exists, so the surrounding chain still goes on to
    /// ShowOpponentQuit.
    /// </summary>
    private void HideDisconnectConfirm(System.Action cb) {
      if (disconnectConfirm!=null) disconnectConfirm.BJ(cb);
      else cb();
    }
    public void JJ() { currentPanel.JJ(); }
    public void FL(string e) {
      AZ eff = widgets.CreateEventTypeSelectGuest(e);
      SwapPanel(eff);
    }
    public void HL(string e) {
      EZ eff = widgets.CreateMiniGameSelectGuest(e);
      SwapPanel(eff);
    }
    public void IL(UW selectedEvent,UW con,ZX opp) {
      EAB eff = widgets.CreateVersusConfigGuest(selectedEvent,con,opp);
      SwapPanel(eff);
    }
    private float GetPing() => ((AAB)QC.get_HE()).OB.DC;
    /// <summary>
    /// Passed to the opponent-quit dialog as its callback in VK.
    /// </summary>
    public void JL() {
      ZI();
      DDD.MP = new CCB();
      UKD.AB(ZMC.OB,QC.KE,1.1F);
    }
    public void KL() {
      ZI();
      UKD.AB(ZMC.QB,null,1.1F);
    }
    /// <summary>
    /// Brings the overlay back over 0.3 s, slower than the 0.1 s fade-out in SwapPanel.
    /// </summary>
    private void ShowOverlay() {
      backButton.FB(0.3F);
      pingDisplay.JW(0.3F);
      voiceChat.LN(0.3F);
    }
    public void LL(WY p) {
      currentPanel.KJ(p);
    }
    public void ML() {
      ES.MB.ID().WB(0F);
    }
  }
  
  /// <summary>
  /// Controller for the host flow. It creates the state machine with itself as owner, subscribes
  /// OnGameEvent to VAE events and registers OnReadyPacket for PJE packets.
  /// </summary>
  public sealed class VVE:ZYB<WVE> { 
    private readonly HVE stateMachine;
    private readonly bool isHost;
    private readonly JBB connection;
    public CAB HE { get; private set; }
    public VVE(CAB b,bool isHost) : base(false) {
      this.isHost = isHost;
      HE = b;
      // The session must be an AAB, or this cast throws InvalidCastException.
      connection = ((AAB)b).OB;
      stateMachine = new HVE(this);
      ID<VAE>(OnGameEvent);
      connection.QC<PJE>(OnReadyPacket,GD);
    }
    /// <summary>
    /// Forwards to the state machine's current state, which get_KB returns.
    /// </summary>
    public void PE() { stateMachine.get_KB().CB(); }
    public void IE() {
      LHB.EB("Event Select");
      connection.HC(15000);
    }
    public void QE() {
      LHB.EB("Mini Game Select");
      string lk = ((UW)HE.QB).OB;
      YC.DL(lk);
    }
    /// <summary>
    /// SendSelection is handed to connection.XC before the current state receives the data along
    /// with isHost.
    /// </summary>
    public void RE(IBB data) {
      LHB.BB();
      connection.XC(SendSelection);
      stateMachine.get_KB().JB(data,isHost);
    }
    public void TE(YX data) {
      LHB.BB();
      connection.XC(SendSelection);
      stateMachine.get_KB().IB(data,isHost);
    }
    public void KE() {
      LHB.BB();
      ((AAB)HE).TB();
    }
    public void UE() {
      LHB.EB("Versus Config");
      YC.EL(HE);
    }
    /// <summary>
    /// Reads the selection from the view's GJ, which in AWE is the current panel's GJ, and writes
    /// it into the packet as a DME.
    /// </summary>
    private void SendSelection(JBB packet) {
      WY opp = YC.GJ;
      DME msg = new DME(opp);
      packet.OC<DME>(msg);
    }
    /// <summary>
    /// When connection.CC is false, only stateMachine.MB runs. Otherwise SendSelection and GD go to
    /// RC before stateMachine.NB.
    /// </summary>
    protected override void WC() {
      if (!connection.CC) stateMachine.MB();
      else {
        connection.RC(SendSelection,GD);
        stateMachine.NB();
      }
    }
    private void OnGameEvent(VAE e) => stateMachine.get_KB().FB();
    /// <summary>
    /// Passes itself to connection.WC before forwarding, matching the QC registration in the
    /// constructor.
    /// </summary>
    private void OnReadyPacket(PJE p) {
      connection.WC<PJE>(OnReadyPacket);
      stateMachine.get_KB().GB();
    }
  }
  
  /// <summary>
  /// Host-side menu view. createPanel must be set through LJ or MJ before FK runs, because FK calls
  /// it without a check.
  /// </summary>
  public sealed class AWE:APE<VVE>, UZ, WVE, LW, DW, IDisposable { 
    private static int sharedCounter;
    private readonly AAB session;
    private readonly PZ widgets;
    private System.Func<QY> createPanel;
    private YCF backButton;
    private BY disconnectConfirm;
    private EMD.BMD waitingIndicator;
    private KI screen;
    private YZ opponentQuit;
    private QY currentPanel;
    private WEF pingDisplay;
    private RW voiceChat;
    protected override void DK(System.Action a) {
      QC.IE();
      backButton.EB();
      pingDisplay.SJ();
      ZJ.XB(voiceChat,false);
      ZJ.JB(voiceChat,null,iTween.EaseType.linear,null,null,null,0.5F,null,new System.Nullable<float>(WG.BB(WG.BB(10F))),null,null,iTween.LoopType.none,null,null);
      // Unlike the guest view, this waits for the current panel's UI chain and AJ before calling
      // a.
      MC.EB(currentPanel.UI).GB(AJ).GB(a).FB(null);
    }
    protected override void EK() {
      HP();
      UJ.AB(waitingIndicator);
      UJ.AB(screen);
      UJ.AB(disconnectConfirm);
      UJ.AB(opponentQuit);
    }
    protected override void FK() {
      screen = new KI("EventSelect",null,null,null,null,1.0F);
      backButton = ZCF.JB(screen,QC.PE);
      pingDisplay = new WEF(RB,screen,GetPing,new QG(WNF.OB-VG.BB(VG.BB(155F)),-WG.BB(WG.BB(15F))),new QG(WNF.OB-VG.BB(VG.BB(155F)),WG.BB(WG.BB(61F))),0.0F);
      voiceChat = OD.DB<OZ>().TempWidgets.CreateVoiceChat(screen,((AAB)QC.HE).SB);
      voiceChat.VL = QG.LB(new QG(WNF.OB-VG.BB(VG.BB(278F)),-WG.BB(WG.BB(52F))));
      currentPanel = createPanel();
      currentPanel.TI = (10);
      currentPanel.VI(null);
    }
    /// <summary>
    /// Read by VVE.SendSelection when a selection is sent.
    /// </summary>
    public WY GJ => currentPanel.GJ;
    public void BL(System.Action cb,System.Action onCancel) {
      ZI();
      disconnectConfirm = widgets.CreateDisconnectConfirm(cb,onCancel);
      disconnectConfirm.TI = 40;
      disconnectConfirm.WI(null);
    }
    /// <summary>
    /// Replaces currentPanel, then lets ShowPanel animate it in.
    /// </summary>
    public void DL(string str) {
      ZI();
      currentPanel = CreateMiniGameSelect(str);
      ShowPanel();
    }
    /// <summary>
    /// The host panel gets QC.UE and QC.RE as callbacks, which lead back into the controller.
    /// </summary>
    private FZ CreateMiniGameSelect(string lk) => widgets.CreateMiniGameSelectHost(lk,QC.UE,QC.RE);
    public void EL(CAB b) {
      ZI();
      currentPanel = CreateVersusConfig(b.QB,((AAB)b).RB,((AAB)b).LB);
      ShowPanel();
    }
    private HBB CreateVersusConfig(WZ selectedEvent,UW con,ZX opp) => widgets.CreateVersusConfigHost(selectedEvent,con,opp,QC.QE,QC.TE);
    public void VK(string e) {
      ZI();
      waitingIndicator?.CB(0,0.4F);
      opponentQuit = widgets.CreateOpponentQuit(e,false,JL);
      opponentQuit.TI = (50);
      MC.EB(opponentQuit.VI).GB(HideDisconnectConfirm).GB(ShowOpponentQuit).FB(null);
    }
    /// <summary>
    /// After a 0.3 s MC.CB step, HideOverlay hides the overlay and runs VI on the panel already
    /// stored in currentPanel. The panel's UI and RestoreOverlay follow.
    /// </summary>
    private void ShowPanel() {
      currentPanel.TI = (10);
      MC.CB(0.3F).GB(HideOverlay).GB(currentPanel.UI).GB(RestoreOverlay).FB(null);
    }
    /// <summary>
    /// Defers creation: the lambda captures lk and runs only when FK calls createPanel.
    /// </summary>
    public void LJ(string lk) {
      createPanel = () => CreateMiniGameSelect(lk);
    }
    public void MJ(CAB b) {
      createPanel = () => CreateVersusConfig(b.QB,((AAB)b).RB,((AAB)b).LB);
    }
    private void ShowOpponentQuit(System.Action cb) {
      UJ.AB(disconnectConfirm);
      opponentQuit.UI(cb);
    }
    private void HideDisconnectConfirm(System.Action cb) {
      if (disconnectConfirm!=null) disconnectConfirm.BJ(cb);
      else cb();
    }
    private float GetPing() => session.OB.DC;
    /// <summary>
    /// AJ runs first, then the overlay fades back in over 0.3 s.
    /// </summary>
    private void RestoreOverlay(System.Action cb) {
      AJ();
      backButton.FB(0.3F);
      pingDisplay.JW(0.3F);
      voiceChat.LN(0.3F);
    }
    private void HideOverlay(System.Action cb) {
      backButton.GB(0.1F);
      pingDisplay.KW(0.1F);
      voiceChat.MN(0.1F);
      currentPanel.VI(cb);
    }
    public void JL() {
      ZI();
      DDD.MP = new CCB();
      UKD.AB(ZMC.OB,QC.KE,1.1F);
    }
    /// <summary>
    /// Switches to waiting: the panel gets HJ and the overlay is hidden. The waitingIndicator
    /// created here is faded later by VK through CB(0,0.4F).
    /// </summary>
    public void AL() {
      ZI();
      currentPanel.HJ();
      backButton.HB();
      pingDisplay.UJ();
      ZJ.XB(voiceChat,false);
      ZJ.JB(voiceChat,null,iTween.EaseType.linear,null,null,null,0.5F,null,new System.Nullable<float>(-WG.BB(WG.BB(52F))),null,null,iTween.LoopType.none,null,null);
      waitingIndicator = EMD.AB(0,2,0.8F,null,80F,null,null);
    }
    public void NL() {
      ZI();
      UKD.AB(ZMC.QB,null,1.1F);
    }
  }
  
  /// <summary>
  /// Adds nothing to MRE beyond passing the state machine to the base constructor.
  /// </summary>
  public sealed class BWE:MRE {
    public BWE(HVE p) : base(p) { }
  }
  
  /// <summary>
  /// Like BWE, only forwards the state machine to MRE.
  /// </summary>
  public sealed class CWE:MRE {
    public CWE(HVE p) : base(p) { }
  }
  
  /// <summary>
  /// State that builds and sends the setup for an event or versus choice.
  /// </summary>
  public sealed class DWE:MRE { 
    public DWE(HVE p) : base(p) { }
    /// <summary>
    /// Maps 1 to 1 and 3 to 2; every other value, including 0 and 2, maps to 3. For example, p.FB
    /// of 2 gives 3.
    /// </summary>
    private static byte MapSetting(byte value) {
      switch (value) {
        case 1:
          return 1;
        case 3:
          return 2;
        default:
          return 3;
      }
    }
    public override void DB() => ((LW)OB).AJ();
    public override void FB() => AB.MB();
    public override void CB() => AB.LB();
    public override void GB() => AB.OB();
    /// <summary>
    /// The session receives the AFE start through UB before the same setup is turned into VLE data
    /// by QHE.AB and sent as a PGE. Both therefore come from one IFE.
    /// </summary>
    public override void JB(IBB p,bool isHost) {
      PZ mp = OD.DB<OZ>().Multiplayer;
      IFE setup = new IFE(false,(UW)NB.QB,((AAB)NB).RB,OD.DB<QAB>(),OD.DB<WX>(),isHost);
      AFE start = new AFE(NB,setup,mp);
      ((AAB)NB).UB(start);
      VLE data = QHE.AB(setup);
      PGE msg = new PGE(data);
      AB.QB(msg);
    }
    public override void IB(YX p,bool isHost) {
      // Without a stage in p.DB, this draws one from 0 to YBE.HB.DB inclusive, because
      // Random.Range with ints excludes the upper bound. If DB is 4, stages 0 to 4 can come out.
      // YBE.FB then adjusts the value.
      int stage = p.DB ?? UnityEngine.Random.Range(0,YBE.HB.DB+1);
      stage = YBE.FB(stage);
      // The boolean argument is a coin flip, true when the float draw is 0.5 or more.
      IAB setup = new IAB(MDD.FC(stage),p.EB,p.FB,11,UnityEngine.Random.Range(0F,1F)>=0.5F,MapSetting(p.FB),(UW)NB.QB,((AAB)NB).RB,OD.DB<QAB>(),OD.DB<WX>(),isHost);
      CME start = new CME(NB,setup);
      ((AAB)NB).UB(start);
      ZLE data = QHE.AB(setup);
      INE msg = new INE(data);
      AB.PB(msg);
    }
  }
  
  /// <summary>
  /// State that sends the pending INE in PB and waits for an HME reply.
  /// </summary>
  public sealed class EWE:MRE {
    public INE PB { private get; set; }
    public EWE(HVE p) : base(p) { }
    /// <summary>
    /// Sends PB with OnResult for HME and OnTimeout after 10. It then puts the view into its
    /// waiting display through OB.AL.
    /// </summary>
    public override void DB() {
      LB.JC(PB).CB<HME>(OnResult).EB(10,OnTimeout).LB();
      OB.AL();
    }
    /// <summary>
    /// Clears the pending message when the state is left.
    /// </summary>
    public override void EB() => PB = null;
    public override void FB() => AB.MB();
    /// <summary>
    /// Needs PB to still be set, since it is cast to KEE before AB.OB.
    /// </summary>
    public override void GB() {
      ((KEE)PB).BE();
      AB.OB();
    }
    private void OnResult(HME rs) => OB.NL();
    /// <summary>
    /// Calls LB.GC, then makes the same AB.MB transition that FB uses.
    /// </summary>
    private void OnTimeout() {
      LB.GC();
      AB.MB();
    }
  }
}
