/*
 * Drives a panel built from a JQF with three tabs plus a ready button and a voice-chat widget. NS
 * creates the atlases and widgets, CP and MS tween the panel out and in while chaining callbacks,
 * the TU, UU and VU methods switch tabs, and FR disposes everything NS created. The tab order set
 * in NS fixes which index each switch method reaches.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  public sealed class MQF : KVE<UQF>, SHB, KQF, ZDB, QCB, IDisposable {
    private readonly VQF widgets;
    private readonly CKF audioSettings;
    private readonly XJF controlSettings;
    private HM tileAtlas;
    private HM frameAtlas;
    private JQF tabs;
    private OD panel;
    private BXF readyButton;
    private FEB voiceChat;
    public MQF(UQF view, VQF panelWidgets, CKF audio, XJF controls) : base(view) {
      this.widgets = panelWidgets;
      this.audioSettings = audio;
      this.controlSettings = controls;
      // The view gets this instance assigned before NDB runs on view.UD.
      view.RD = this;
      this.NDB(view.UD);
    }
    /// <summary>
    /// When ZE is false the callback runs at once and nothing else happens. Otherwise ZE is cleared
    /// first, so a second call falls into that early branch.
    /// </summary>
    public void CP(Action onComplete) {
      if (!this.ZE) {
        onComplete();
        return;
      }
      this.ZE = false;
      this.LDB();
      NJ.XB(this.panel, true);
      this.readyButton.OB();
      // onComplete is handed to the tween rather than called here, so it fires only after the 0.4
      // second move ends.
      NJ.JB(this.panel, null, iTween.EaseType.easeInQuad, null, null, null, 0.4f, null, VHG.PB + (float) OG.BB(OG.BB(100f)), null, null, iTween.LoopType.none, onComplete, null);
      this.voiceChat.TN(0.4f);
      OOD.GB();
      TR.MB.FD().WB(0f);
    }
    public void QU() {
      this.readyButton.MB(null);
    }
    public void RU() {
      this.readyButton.PB();
    }
    public void SU() {
      this.readyButton.NB();
    }
    /// <summary>
    /// GB selects index 1, the HQF built in NS; UU reaches index 0 and VU index 2. IB then runs LC
    /// on the tab just selected.
    /// </summary>
    public void TU() {
      this.tabs.GB();
      this.tabs.IB();
    }
    public void UU() {
      this.tabs.FB();
      this.tabs.IB();
    }
    public void VU() {
      this.tabs.HB();
      this.tabs.IB();
    }
    /// <summary>
    /// onComplete is nested two callbacks deep: the 0.3 second tween finishes, tabs.EB runs, and
    /// then the callback given to BJ.AB(0.3f).BB calls onComplete before voiceChat.SN.
    /// </summary>
    protected override void MS(Action onComplete) {
      YE.DH();
      NJ.JB(this.panel, null, iTween.EaseType.easeOutQuad, null, null, null, 0.3f, null, OG.BB(OG.BB((float) UM.KB<int>(0, 80))), null, null, iTween.LoopType.none, () => {
        this.tabs.EB();
        BJ.AB(0.3f).BB(() => {
          onComplete();
          this.voiceChat.SN(0.3f);
        });
      }, null);
      TR.MB.GD().WB(0f);
    }
    /// <summary>
    /// Releases both atlases and disposes the panel, button, tabs and voice chat. Disposing tabs
    /// runs KC on each of the three providers.
    /// </summary>
    protected override void FR() {
      EM.AB<HM>(this.tileAtlas);
      EM.AB<HM>(this.frameAtlas);
      IJ.AB((IDisposable) this.panel);
      IJ.AB((IDisposable) this.readyButton);
      IJ.AB((IDisposable) this.tabs);
      IJ.AB((IDisposable) this.voiceChat);
    }
    /// <summary>
    /// Atlases are loaded before the panel and tabs because JQF draws its frame and tiles from them
    /// in its constructor.
    /// </summary>
    protected override void NS() {
      this.tileAtlas = new IM(LQ.LO.LB, LQ.KQ.OO.VD, null).LB();
      this.frameAtlas = new IM(LQ.LO.AB, LQ.KQ.OO.XD, null).LB();
      this.panel = new AI("TimeOut", null, EG.CB(new EG(28f, 0f)), null, null, 5f);
      var eventHandler = new QFF(this.widgets.FB.MB, YE.TI);
      // The array order matters: JQF places these headers at x 20, 297 and 588 and builds their
      // sheets in the same order.
      this.tabs = new JQF(this.panel, this.tileAtlas, this.frameAtlas, new HOF[] {
        new FQF(this.widgets.FB, YE.UI, this.audioSettings),
        new HQF(this.controlSettings, this.widgets.DB, YE.SI, false, (float) OG.BB(OG.BB(30f))),
        new LOF(this.widgets.EB, eventHandler, this.widgets.EB.QB)
      });
      this.readyButton = EXF.WB(NCB.CB("CommonTranslations.Ready"), 10, 10, (float) NG.BB(NG.BB(225f)), YE.WH, () => {}, YE.QI, YE.RI, (float) OG.BB(OG.BB(10f)), null, 10f);
      this.voiceChat = MD.DB<AHB>().TempWidgets.CreateVoiceChat(null, EOE.VB.SB);
      ((OD) this.voiceChat).CM = IG.LB(new IG(VHG.SB - (float) NG.BB(NG.BB(122f)), (float) OG.BB(OG.BB(10f))));
      NJ.VB(this.voiceChat, 0f, true);
      YJ.CB(this.voiceChat, 3f);
      this.panel.MM = (float) VHG.PB;
    }
  }
}
