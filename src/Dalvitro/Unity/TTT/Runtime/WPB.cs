/*
 * Fills one PPB configuration through the builders passed to its overrides. CD registers
 * MZC-predicate rules via WB and hangs integer-paired BHB objects on each with CB. The remaining
 * builder overrides chain BB calls that add integer-tagged entries, and ID returns an AFD whose
 * bounds come from a single UC read.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
  using System;
  using UnityEngine;


  public sealed class WPB : PPB
  {
    protected override void CD(NPB rules)
    {
      WPB x = this;
      rules.WB((Func<MZC, bool>) (state => state.get_HC())).get_FB().CB(50, (BHB) new FDD(0f, NXC.Any)).CB(50, (BHB) new DXC(0f, NXC.Any, true));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_FC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_KC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_PC())).get_FB().CB(4, (BHB) new QXB(false)).CB(1, (BHB) new QXB(true));
      // The IB function ignores its GYC target and returns 0.8 for every target.
      rules.WB((Func<MZC, bool>) (state => state.get_DC())).IB((Func<GYC, float>) (target => 0.8f)).CB(10, (BHB) new SXB(x.UC)).CB(10, (BHB) new UXB(x.UC));
    }

    protected override void DD(NPB.IPB predicate)
    {
      predicate.BB(30, new AXC(0.3f, NXC.Any, 0.3f));
    }

    protected override void ED(NPB.JPB noiseTriggers)
    {
      noiseTriggers.BB(40, new DWB()).BB(10, new KTC());
    }

    protected override void FD(NPB.KPB complexTriggers)
    {
      complexTriggers.BB(20, new LXC(this.UC, NXC.Any)).BB(20, new RXC(this.UC, NXC.Any)).BB(10, new DXC(this.UC, NXC.Any, true)).BB(10, new IXC(this.UC, 0.1f, 0.15f, NXC.Any));
    }

    protected override void GD(NPB.MPB behaviours)
    {
      behaviours.BB(50, new NTC());
    }

    protected override void HD(NPB.LPB movements)
    {
      // Only one movement entry, FVC, is added.
      movements.BB(20, new FVC());
    }

    protected override AFD ID()
    {
      // extent is read once and reused for all three bounds components and for the ninth argument,
      // so they all share one UC value.
      float extent = this.UC;
      UnityEngine.Vector3 bounds = new UnityEngine.Vector3(extent, extent, extent);
      float range = this.UC;
      float spread = this.UC;
      float size = 0.3f;
      float reach = this.UC;
      float baseSize = this.UC;
      float power = this.UC;
      // minDuration is a fixed 0.3f and is passed last.
      float minDuration = 0.3f;
      // Here the seventh argument is a fixed 0.3f and the eighth reads UC.
      return new AFD(bounds, range, spread, size, baseSize, power, 0.3f, this.UC, extent, reach, 1f, 0.1f, minDuration);
    }
  }
}
