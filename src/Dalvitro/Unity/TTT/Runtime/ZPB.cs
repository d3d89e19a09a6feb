/*
 * Provides one PPB configuration by adding entries to the builders its overrides receive. CD
 * creates MZC-predicate rules with WB, and CB pairs each attached BHB with an integer. The other
 * builder overrides chain BB calls, and ID returns an AFD that reads UC for every argument except
 * size and three literals.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
  using System;
  using UnityEngine;


  public sealed class ZPB : PPB
  {
    protected override void CD(NPB rules)
    {
      ZPB x = this;
      rules.WB((Func<MZC, bool>) (state => state.get_HC())).get_FB().CB(50, (BHB) new FDD(0f, NXC.Any)).CB(50, (BHB) new DXC(0f, NXC.Any, true));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_FC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_KC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_PC())).get_FB().CB(4, (BHB) new QXB(false)).CB(1, (BHB) new QXB(true));
      // The IB function returns 0.8 for every target and does not use the target.
      rules.WB((Func<MZC, bool>) (state => state.get_DC())).IB((Func<GYC, float>) (target => 0.8f)).CB(10, (BHB) new SXB(x.UC)).CB(10, (BHB) new UXB(x.UC));
    }

    protected override void DD(NPB.IPB predicate)
    {
      predicate.BB(30, new AXC(0.7f, NXC.Any, 0.3f));
    }

    protected override void ED(NPB.JPB noiseTriggers)
    {
      // QWC receives UC and a literal 4.
      noiseTriggers.BB(30, new KTC()).BB(20, new QWC(this.UC, 4));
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
      movements.BB(20, new PUC(0.2f, 0.5f)).BB(20, new FVC());
    }

    protected override AFD ID()
    {
      UnityEngine.Vector3 bounds = new UnityEngine.Vector3(this.UC, this.UC, this.UC);
      float range = this.UC;
      float spread = this.UC;
      // size is 1 minus UC, so a UC of 0.1 gives 0.9.
      float size = 1f - this.UC;
      float reach = this.UC;
      float baseSize = this.UC;
      float power = this.UC;
      float duration = this.UC;
      // The seventh, eighth and ninth arguments all read UC here, which leaves 1f and 0.1f as the
      // only literals passed.
      return new AFD(bounds, range, spread, size, baseSize, power, this.UC, this.UC, this.UC, reach, 1f, 0.1f, duration);
    }
  }
}
