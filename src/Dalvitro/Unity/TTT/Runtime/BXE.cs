/*
 * Runs the details screen for one event. The constructor wires the overlay's close action to Close
 * and picks an AXE or LXE model by the event's runtime type; any other type leaves the model null.
 * IF shows the overlay and fade, LF tries to start the event, and Close reverses the IF setup
 * before handing onClosed to base.RD.CP.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  public sealed class BXE : VGC<CXE> {
    private readonly UCB overlay;

    private readonly FIC eventData;

    private readonly System.Action onClosed;

    private LT session;

    private BPD.YOD fade;

    private YWE model;

    public BXE(System.Action i, UCB n, FIC o, TDF p) : base(false) {
      onClosed = i;
      overlay = n;
      eventData = o;
      overlay.PB(new System.Action(Close));
      // RIC is tested first, and the return stops an object that is also a VIC from replacing the
      // AXE model.
      if (o is RIC) {
        set_HF(AXE.XB((RIC)o, p));
        return;
      }
      if (o is VIC) {
        set_HF(LXE.XB((VIC)o, p));
      }
    }

    private static void Activate() {
      PTC.HB(KB.NB);
      ZC.WC.IB();
    }

    public YWE get_HF() {
      return model;
    }

    private void set_HF(YWE i) {
      model = i;
    }

    public void IF() {
      GQB.EB("Arcade Event Details: " + eventData.CC);
      overlay.NB(0.35f, 0.35f, 0.3f, 0f);
      fade = BPD.AB(0f, 0.4f, 0.8f, (IL)null, 0f, (System.Action)null, (System.Action)null);
      Activate();
    }

    /// <summary>
    /// Removes the Close handler that the constructor added through PB, then disposes base.RD.
    /// </summary>
    public void JF() {
      if (overlay != null) {
        overlay.MB(new System.Action(Close));
      }
      IJ.AB((System.IDisposable)base.RD);
    }

    public void LF() {
      StartEvent();
    }

    /// <summary>
    /// Undoes IF: the ZC.WC.HB and PTC.JB calls mirror Activate, and the fade started in IF is run
    /// again with new values.
    /// </summary>
    private void Close() {
      ZC.WC.HB();
      PTC.JB(KB.NB);
      overlay.JB();
      fade.CB(0.3f, 0.4f);
      base.RD.CP(onClosed);
    }

    private void StartEvent() {
      ZC.WC.HB();
      session = eventData.UB();
      // Without a session, IB reverses the HB call above, as Activate does, and no MFD state is
      // changed.
      if (session == null) {
        ZC.WC.IB();
        return;
      }
      MFD.CB = (KT)session;
      MFD.DB = (NJB)new ORB();
      TND.AB((UTC)2, (System.Action)null, 1.1f);
    }
  }
}
