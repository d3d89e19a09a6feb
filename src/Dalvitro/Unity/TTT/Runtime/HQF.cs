/*
 * Implements the HOF tab labelled "Controls" with the same call order as GQF. Here the sheet is a
 * WJF constructed directly from the XJF settings, the controls config and a flag, rather than
 * through TempWidgets. The icon switches between YQ.DB and YQ.EB, and the label width is 190.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  public sealed class HQF : HOF {
    private readonly float extraHeight;
    private readonly XJF settings;
    private readonly JNB.HNB controlsConfig;
    private readonly Action onSelect;
    private readonly bool option;
    private LL tabIcon;
    private WJF sheet;
    private YHC activeLabel;
    private YHC inactiveLabel;
    /// <summary>
    /// flag is stored unchanged and only reaches the WJF constructor in FC. MQF passes false here,
    /// along with an extra height of OG.BB(OG.BB(30f)).
    /// </summary>
    public HQF(XJF tabSettings, JNB.HNB config, Action select, bool flag, float height = 0) {
      this.settings = tabSettings;
      this.controlsConfig = config;
      this.onSelect = select;
      this.option = flag;
      this.extraHeight = height;
    }
    public void FC(OD parent, HM atlas) {
      // Height is OG.BB(OG.BB(120f)) plus extraHeight, so the default of 0 gives the plain base
      // height.
      this.sheet = new WJF(parent, atlas, new IG((float) NG.BB(NG.BB(100f)), (float) OG.BB(OG.BB(120f)) + this.extraHeight), this.controlsConfig, this.option, this.settings);
      this.sheet.TO(null);
      this.sheet.DQ();
    }
    public void GC(OD parent, HM atlas, IG position) {
      this.tabIcon = LL.XR(atlas.OB, YQ.DB, null, "Controls", IG.MB(position, MG.CB(new MG(20f, 11f))), null, 2f, parent, 1f, MM.LU, 1f);
      // The label text comes from settings.JB.IB, and both labels differ only in XGC.QB versus
      // XGC.PB.
      this.activeLabel = YHC.XR(this.settings.JB.IB, this.settings.JB.IB, XGC.QB, null, NG.BB(NG.BB(52f)), parent, IG.MB(position, MG.CB(new MG(90f, 40f))), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(190f)), null, GHC.DB, XHC.AB, ZHC.BB, 11.555555f, null, null, NG.BB(NG.BB(3.12f)), null, null, null, null, null, null, false);
      this.inactiveLabel = YHC.XR(this.settings.JB.IB, this.settings.JB.IB, XGC.PB, null, NG.BB(NG.BB(52f)), parent, IG.MB(position, MG.CB(new MG(90f, 40f))), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(190f)), null, GHC.DB, XHC.AB, ZHC.BB, 11.555555f, null, null, NG.BB(NG.BB(3.12f)), null, null, null, null, null, null, false);
      ((QD) this.activeLabel).RM(0f);
      ZH.JB(this.tabIcon, this.onSelect);
      ZH.JB(this.activeLabel, this.onSelect);
      ZH.JB(this.inactiveLabel, this.onSelect);
    }
    /// <summary>
    /// Returns the tab to the state GC built (icon YQ.DB, RM on activeLabel), then calls SM on
    /// inactiveLabel and DQ on the sheet.
    /// </summary>
    public void IC() {
      this.tabIcon.HS = YQ.DB;
      ((QD) this.activeLabel).RM(0f);
      ((QD) this.inactiveLabel).SM(0f);
      this.sheet.DQ();
    }
    public void HC() {}
    public void KC() {
      IJ.AB((IDisposable) this.sheet);
    }
    /// <summary>
    /// The exact inverse of IC: icon YQ.EB, RM and SM swapped between the labels, EQ in place of
    /// DQ.
    /// </summary>
    public void JC() {
      this.tabIcon.HS = YQ.EB;
      ((QD) this.activeLabel).SM(0f);
      ((QD) this.inactiveLabel).RM(0f);
      this.sheet.EQ();
    }
    public void LC() {
      this.sheet.CQ(OOD.DB);
    }
  }
}
