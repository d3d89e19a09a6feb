/*
 * Implements one HOF tab for a container such as JQF, which calls GC and then FC while building,
 * JC on the tab it switches to, IC on the tab it leaves, and KC when it is disposed. GC builds a
 * tab icon named "Audio" and two labels that share one text and position. FC builds the sheet
 * through TempWidgets.CreateAudioSheet. IC and JC then flip the icon, both labels and the sheet
 * between two opposite states.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  public sealed class GQF : HOF {
    private readonly float extraHeight;
    private readonly JNB.GNB audioConfig;
    private readonly Action onSelect;
    private readonly CEF settings;
    private LL tabIcon;
    private VDB sheet;
    private YHC activeLabel;
    private YHC inactiveLabel;
    /// <summary>
    /// height defaults to 0, which leaves the sheet height at OG.BB(OG.BB(120f)).
    /// </summary>
    public GQF(JNB.GNB config, Action select, CEF tabSettings, float height = 0) {
      this.audioConfig = config;
      this.onSelect = select;
      this.settings = tabSettings;
      this.extraHeight = height;
    }
    public void FC(OD parent, HM atlas) {
      // extraHeight is added after the doubled OG.BB call, so it does not pass through OG.BB.
      this.sheet = MD.DB<AHB>().TempWidgets.CreateAudioSheet(parent, atlas, new IG((float) NG.BB(NG.BB(100f)), (float) OG.BB(OG.BB(120f)) + this.extraHeight), this.audioConfig);
      ((QCB) this.sheet).TO((Action) null);
      this.sheet.DQ();
    }
    public void GC(OD parent, HM atlas, IG position) {
      this.tabIcon = LL.XR(atlas.OB, YQ.AB, null, "Audio", IG.MB(position, MG.CB(new MG(20f, 11f))), null, 2f, parent, 1f, MM.LU, 1f);
      // Both labels take the same text, position and width of 170, and differ only in XGC.QB
      // versus XGC.PB. IC and JC always call RM on one and SM on the other, swapping the pair.
      this.activeLabel = YHC.XR(this.settings.EB.IB, this.settings.EB.IB, XGC.QB, null, NG.BB(NG.BB(52f)), parent, IG.MB(position, MG.CB(new MG(90f, 40f))), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(170f)), null, GHC.DB, XHC.AB, ZHC.BB, 11.555555f, null, null, NG.BB(NG.BB(3.12f)), null, null, null, null, null, null, false);
      this.inactiveLabel = YHC.XR(this.settings.EB.IB, this.settings.EB.IB, XGC.PB, null, NG.BB(NG.BB(52f)), parent, IG.MB(position, MG.CB(new MG(90f, 40f))), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(170f)), null, GHC.DB, XHC.AB, ZHC.BB, 11.555555f, null, null, NG.BB(NG.BB(3.12f)), null, null, null, null, null, null, false);
      ((QD) this.activeLabel).RM(0f);
      ZH.JB(this.tabIcon, this.onSelect);
      ZH.JB(this.activeLabel, this.onSelect);
      ZH.JB(this.inactiveLabel, this.onSelect);
    }
    /// <summary>
    /// Matches the state GC leaves (icon YQ.AB, RM on activeLabel), adds SM on inactiveLabel, and
    /// repeats the DQ call that FC ends with.
    /// </summary>
    public void IC() {
      this.tabIcon.HS = YQ.AB;
      ((QD) this.activeLabel).RM(0f);
      ((QD) this.inactiveLabel).SM(0f);
      this.sheet.DQ();
    }
    public void HC() {}
    public void KC() {
      IJ.AB((IDisposable) this.sheet);
    }
    /// <summary>
    /// The inverse of IC: icon YQ.BB, the RM and SM calls swapped between the labels, and EQ on the
    /// sheet instead of DQ.
    /// </summary>
    public void JC() {
      this.tabIcon.HS = YQ.BB;
      ((QD) this.activeLabel).SM(0f);
      ((QD) this.inactiveLabel).RM(0f);
      this.sheet.EQ();
    }
    public void LC() {
      this.sheet.CQ(OOD.DB);
    }
  }
}
