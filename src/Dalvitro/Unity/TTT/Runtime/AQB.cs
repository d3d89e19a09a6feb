/*
 * Builds one PPB configuration by filling the builders it is handed. CD attaches BHB objects, each
 * paired with an integer, to rules that WB keys by an MZC predicate. The five other builder
 * overrides add integer-tagged entries through chained BB calls, and ID returns a new AFD built
 * mostly from UC. None of the overrides keeps state of its own.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
  using System;
  using UnityEngine;


  public sealed class AQB : PPB
  {
    protected override void CD(NPB rules)
    {
      AQB x = this;
      // Each WB call takes a predicate over MZC, and each CB call chained after it attaches one
      // BHB instance with the integer given first.
      rules.WB((Func<MZC, bool>) (state => state.get_HC())).get_FB().CB(50, (BHB) new FDD(0f, NXC.Any)).CB(50, (BHB) new DXC(0f, NXC.Any, true));
      // Because of &&, KC is read only when XB returns true.
      rules.WB((Func<MZC, bool>) (state => state.get_XB() && state.get_KC())).get_FB().CB(50, (BHB) new AXC(1f, NXC.Left, 0.7f));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_FC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_KC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_PC())).get_FB().CB(4, (BHB) new QXB(false)).CB(1, (BHB) new QXB(true));
      // IB takes a function of the GYC target, and here it passes the target's WB through
      // unchanged.
      rules.WB((Func<MZC, bool>) (state => state.get_DC())).IB((Func<GYC, float>) (target => target.get_WB())).CB(10, (BHB) new SXB(x.UC)).CB(10, (BHB) new UXB(x.UC));
    }

    protected override void DD(NPB.IPB predicate)
    {
      predicate.BB(30, new AXC(0.7f, NXC.Any, 0.3f));
    }

    protected override void ED(NPB.JPB noiseTriggers)
    {
      noiseTriggers.BB(30, new KTC()).BB(10, new UWC(this.UC, 4));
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
      movements.BB(30, new FUC(0.3f, 0.6f)).BB(15, new PUC(0.2f, 0.5f)).BB(10, new FVC());
    }

    protected override AFD ID()
    {
      UnityEngine.Vector3 bounds = new UnityEngine.Vector3(this.UC, this.UC, this.UC);
      float range = this.UC;
      float spread = this.UC;
      // If UC reads 0.25, size is 0.75, and a UC above 1 makes size negative.
      float size = 1f - this.UC;
      float reach = this.UC;
      float baseSize = this.UC;
      float power = this.UC;
      float duration = this.UC;
      // reach is passed tenth, not fourth as the order of the locals suggests. The seventh and
      // ninth arguments read UC again, with 0.7f between them.
      return new AFD(bounds, range, spread, size, baseSize, power, this.UC, 0.7f, this.UC, reach, 1f, 0.1f, duration);
    }
  }
}
