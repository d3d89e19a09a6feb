/*
 * Defines one PPB configuration by filling the builders handed to its overrides. In CD, WB keys
 * each rule by an MZC predicate and CB attaches integer-paired BHB objects to it. DD, ED, FD, GD
 * and HD add integer-tagged entries with chained BB calls, and ID returns an AFD drawn mostly from
 * UC.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
  using System;
  using UnityEngine;


  public sealed class YPB : PPB
  {
    protected override void CD(NPB rules)
    {
      YPB x = this;
      rules.WB((Func<MZC, bool>) (state => state.get_HC())).get_FB().CB(50, (BHB) new FDD(0f, NXC.Any)).CB(50, (BHB) new DXC(0f, NXC.Any, true));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_FC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_KC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_PC())).get_FB().CB(4, (BHB) new QXB(false)).CB(1, (BHB) new QXB(true));
      // On the DC rule, UXB is added first with 40 and SXB follows with 10.
      rules.WB((Func<MZC, bool>) (state => state.get_DC())).IB((Func<GYC, float>) (target => target.get_WB())).CB(40, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
    }

    protected override void DD(NPB.IPB predicate)
    {
      predicate.BB(30, new AXC(0.7f, NXC.Any, 0.3f));
    }

    protected override void ED(NPB.JPB noiseTriggers)
    {
      // IWC takes a literal 4 rather than a UC value.
      noiseTriggers.BB(30, new KTC()).BB(20, new IWC(4)).BB(10, new DWB());
    }

    protected override void FD(NPB.KPB complexTriggers)
    {
      complexTriggers.BB(30, new DXC(this.UC, NXC.Any, true)).BB(30, new RXC(this.UC, NXC.Any)).BB(15, new AXC(this.UC, NXC.Any)).BB(10, new IXC(this.UC, 0.15f, 0.25f, NXC.Any));
    }

    protected override void GD(NPB.MPB behaviours)
    {
      behaviours.BB(50, new NTC());
    }

    protected override void HD(NPB.LPB movements)
    {
      movements.BB(20, new XUC(0.2f, 0.5f)).BB(20, new FVC());
    }

    protected override AFD ID()
    {
      UnityEngine.Vector3 bounds = new UnityEngine.Vector3(this.UC, this.UC, this.UC);
      float range = this.UC;
      float spread = this.UC;
      // size is 1 minus UC, so a UC of 0.2 gives 0.8.
      float size = 1f - this.UC;
      float reach = this.UC;
      float baseSize = this.UC;
      float power = this.UC;
      float duration = this.UC;
      // reach is passed tenth, and 0.7f sits eighth between two UC reads.
      return new AFD(bounds, range, spread, size, baseSize, power, this.UC, 0.7f, this.UC, reach, 1f, 0.1f, duration);
    }
  }
}
