/*
 * Sets up one PPB configuration by adding to the builders each override receives. CD ties BHB
 * objects with integer values to MZC-predicate rules created by WB. The other builder overrides
 * add integer-tagged entries through chained BB calls, and ID returns an AFD whose bounds have a
 * halved z component.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
  using System;
  using UnityEngine;


  public sealed class XPB : PPB
  {
    protected override void CD(NPB rules)
    {
      XPB x = this;
      rules.WB((Func<MZC, bool>) (state => state.get_HC())).get_FB().CB(50, (BHB) new FDD(0f, NXC.Any)).CB(50, (BHB) new DXC(0f, NXC.Any, true));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_FC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_KC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_PC())).get_FB().CB(4, (BHB) new QXB(false)).CB(1, (BHB) new QXB(true));
      rules.WB((Func<MZC, bool>) (state => state.get_DC())).IB((Func<GYC, float>) (target => target.get_WB())).CB(10, (BHB) new SXB(x.UC)).CB(10, (BHB) new UXB(x.UC));
    }

    protected override void DD(NPB.IPB predicate)
    {
      predicate.BB(30, new AXC(0.3f, NXC.Any, 0.3f));
    }

    protected override void ED(NPB.JPB noiseTriggers)
    {
      // Only one noise entry is added, and its integer is 1.
      noiseTriggers.BB(1, new KTC());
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
      // The z component is half of UC, so if UC reads 4 the bounds are (4, 4, 2).
      UnityEngine.Vector3 bounds = new UnityEngine.Vector3(this.UC, this.UC, this.UC / 2f);
      float range = this.UC;
      float spread = this.UC;
      // size is 1 minus UC, for example 0.6 when UC reads 0.4.
      float size = 1f - this.UC;
      float reach = this.UC;
      float baseSize = this.UC;
      float power = this.UC;
      float duration = this.UC;
      // The eighth argument is 0.6f, and reach goes in tenth place.
      return new AFD(bounds, range, spread, size, baseSize, power, this.UC, 0.6f, this.UC, reach, 1f, 0.1f, duration);
    }
  }
}
