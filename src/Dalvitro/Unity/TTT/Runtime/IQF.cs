/*
 * Implements the HOF tab labelled "Event" in the same pattern as GQF. FC sizes the sheet with a
 * fixed MG(60f, 116f) instead of an extra height. The two Action<Action> handlers given to the
 * constructor go unchanged into TempWidgets.CreateEventSheet. The icon alternates between YQ.GB
 * and YQ.FB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using System;
  public sealed class IQF : HOF {
    private readonly QIC eventData;
    private readonly Action onSelect;
    private readonly Action<Action> firstHandler;
    private readonly Action<Action> secondHandler;
    private readonly DEF settings;
    private LL tabIcon;
    private VDB sheet;
    private YHC inactiveLabel;
    private YHC activeLabel;
    /// <summary>
    /// Nothing is validated; null handlers or data are stored as given and passed on when FC runs.
    /// </summary>
    public IQF(DEF tabSettings, QIC data, Action<Action> first, Action<Action> second, Action select) {
      this.onSelect = select;
      this.settings = tabSettings;
      this.eventData = data;
      this.firstHandler = first;
      this.secondHandler = second;
    }
    public void FC(OD parent, HM atlas) {
      // atlas is not used here. The size is the same for every instance because no height
      // parameter exists.
      this.sheet = MD.DB<AHB>().TempWidgets.CreateEventSheet(parent, MG.CB(new MG(60f, 116f)), this.eventData, this.firstHandler, this.secondHandler);
      ((QCB) this.sheet).TO((Action) null);
      this.sheet.DQ();
    }
    public void GC(OD parent, HM atlas, IG position) {
      this.tabIcon = LL.XR(atlas.OB, YQ.GB, null, "Event", IG.MB(position, MG.CB(new MG(20f, 11f))), null, 2f, parent, 1f, MM.LU, 1f);
      // Same layout as the other tabs except for a width of 185. Only XGC.QB versus XGC.PB tells
      // the two labels apart.
      this.activeLabel = YHC.XR(this.settings.JB.IB, this.settings.JB.IB, XGC.QB, null, NG.BB(NG.BB(52f)), parent, IG.MB(position, MG.CB(new MG(90f, 40f))), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(185f)), null, GHC.DB, XHC.AB, ZHC.BB, 11.555555f, null, null, NG.BB(NG.BB(3.12f)), null, null, null, null, null, null, false);
      this.inactiveLabel = YHC.XR(this.settings.JB.IB, this.settings.JB.IB, XGC.PB, null, NG.BB(NG.BB(52f)), parent, IG.MB(position, MG.CB(new MG(90f, 40f))), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(185f)), null, GHC.DB, XHC.AB, ZHC.BB, 11.555555f, null, null, NG.BB(NG.BB(3.12f)), null, null, null, null, null, null, false);
      ((QD) this.activeLabel).RM(0f);
      ZH.JB(this.tabIcon, this.onSelect);
      ZH.JB(this.activeLabel, this.onSelect);
      ZH.JB(this.inactiveLabel, this.onSelect);
    }
    /// <summary>
    /// Uses the same icon sprite GC created (YQ.GB) and the same RM call on activeLabel, then calls
    /// SM on inactiveLabel and DQ on the sheet.
    /// </summary>
    public void IC() {
      this.tabIcon.HS = YQ.GB;
      ((QD) this.activeLabel).RM(0f);
      ((QD) this.inactiveLabel).SM(0f);
      this.sheet.DQ();
    }
    public void HC() {}
    public void KC() {
      IJ.AB((IDisposable) this.sheet);
    }
    /// <summary>
    /// The inverse of IC: icon YQ.FB, label calls swapped, and EQ on the sheet.
    /// </summary>
    public void JC() {
      this.tabIcon.HS = YQ.FB;
      ((QD) this.activeLabel).SM(0f);
      ((QD) this.inactiveLabel).RM(0f);
      this.sheet.EQ();
    }
    public void LC() {
      this.sheet.CQ(OOD.DB);
    }
  }
}
