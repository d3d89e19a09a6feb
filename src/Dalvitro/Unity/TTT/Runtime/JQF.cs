/*
 * Builds a framed panel and manages a fixed set of HOF tabs on it, with exactly one of them held
 * as current. The constructor draws the frame pieces and tiles, asks each of the first three
 * providers to build its tab header and sheet, and makes index 0 current. FB, GB and HB change the
 * tab-strip sprite and switch the current tab. DB, EB and IB forward to the current tab only.
 * Dispose forwards KC to every provider.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  public sealed class JQF : IDisposable {
    private readonly HOF[] providers;
    private readonly LL tabs;
    private HOF current;
    public JQF(OD parent, HM tileAtlas, HM frameAtlas, HOF[] tabProviders) {
      this.providers = tabProviders;
      // Frame pieces sit at fixed coordinates. The three top repeats at x 152, 352 and 552 are
      // spaced 200 apart, between the corners at 22 and 752.
      LL.XR(frameAtlas.OB, YQ.QB, null, "LeftTop", MG.CB(new MG(22f, 2f)), null, 1f, parent, 1f, MM.LU, 1f);
      LL.XR(frameAtlas.OB, YQ.DC, null, "TopRepeat1", MG.CB(new MG(152f, 2f)), null, 1f, parent, 1f, MM.LU, 1f);
      LL.XR(frameAtlas.OB, YQ.DC, null, "TopRepeat2", MG.CB(new MG(352f, 2f)), null, 1f, parent, 1f, MM.LU, 1f);
      LL.XR(frameAtlas.OB, YQ.DC, null, "TopRepeat3", MG.CB(new MG(552f, 2f)), null, 1f, parent, 1f, MM.LU, 1f);
      LL.XR(frameAtlas.OB, YQ.TB, null, "RightTop", MG.CB(new MG(752f, 2f)), null, 1f, parent, 1f, MM.LU, 1f);
      LL.XR(frameAtlas.OB, YQ.CC, null, "TopLeft", MG.CB(new MG(0f, 0f)), null, 1f, parent, 1f, MM.LU, 1f);
      LL.XR(frameAtlas.OB, YQ.EC, null, "TopRight", MG.CB(new MG(882f, 0f)), null, 1f, parent, 1f, MM.LU, 1f);
      YJ.NB((OD) LL.XR(frameAtlas.OB, YQ.RB, null, "MidLeftStretcher", MG.CB(new MG(0f, 200f)), null, 1f, parent, 1f, MM.LU, 1f), (float) OG.BB(OG.BB(488f)));
      YJ.NB((OD) LL.XR(frameAtlas.OB, YQ.SB, null, "MidRightStretcher", MG.CB(new MG(882f, 200f)), null, 1f, parent, 1f, MM.LU, 1f), (float) OG.BB(OG.BB(488f)));
      // Six tiles stacked 97 apart starting at y 157: 157, 254, 351, 448, 545, 642.
      for (var row = 0;row < 6;++ row) {
        LL.XR(tileAtlas.OB, ZUE.AB, null, "RepeatingTile" + row, MG.CB(new MG(22f, 157 + row * 97)), null, 1f, parent, 1f, MM.LU, 1f);
      }
      this.tabs = LL.XR(tileAtlas.OB, ZUE.BB, null, "Tabs", MG.CB(new MG(22f, 28f)), null, 1f, parent, 1f, MM.LU, 1f);
      // Needs at least three providers, or the indexing throws. Any beyond the third get no GC or
      // FC, yet still receive KC in Dispose. Every header is built before any sheet.
      tabProviders[0].GC(parent, frameAtlas, MG.CB(new MG(20f, 30f)));
      tabProviders[1].GC(parent, frameAtlas, MG.CB(new MG(297f, 30f)));
      tabProviders[2].GC(parent, frameAtlas, MG.CB(new MG(588f, 30f)));
      tabProviders[0].FC(parent, frameAtlas);
      tabProviders[1].FC(parent, frameAtlas);
      tabProviders[2].FC(parent, frameAtlas);
      // The tab strip starts on ZUE.BB, the same sprite FB sets, which keeps it consistent with
      // index 0 being current.
      this.current = tabProviders[0];
    }
    public void DB() {
      this.current.IC();
    }
    /// <summary>
    /// Calls HC, LC and then JC on the current tab only, so the other tabs are left untouched.
    /// </summary>
    public void EB() {
      this.current.HC();
      this.current.LC();
      this.current.JC();
    }
    public void Dispose() {
      foreach (var provider in this.providers) {
        provider.KC();
      }
    }
    /// <summary>
    /// FB, GB and HB pair sprites ZUE.BB, ZUE.CB and ZUE.DB with indices 0, 1 and 2, matching the
    /// header order used in the constructor.
    /// </summary>
    public void FB() {
      this.tabs.HS = ZUE.BB;
      this.Select(0);
    }
    public void GB() {
      this.tabs.HS = ZUE.CB;
      this.Select(1);
    }
    public void HB() {
      this.tabs.HS = ZUE.DB;
      this.Select(2);
    }
    public void IB() {
      this.current.LC();
    }
    /// <summary>
    /// IC goes to the tab being left and JC to the new one. If index already points at current,
    /// that tab gets IC and then JC.
    /// </summary>
    private void Select(int index) {
      this.current.IC();
      this.current = this.providers[index];
      this.current.JC();
      TR.MB.TB().WB(0f);
    }
  }
}
