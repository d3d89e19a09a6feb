/*
 * Configures one PPB subclass by adding entries to the builders the overrides receive. CD adds
 * MZC-predicate rules through WB, each followed by integer-paired BHB objects added with CB. DD,
 * ED, FD, GD and HD chain BB calls onto their builders, and ID assembles an AFD from UC reads and
 * a few literals. The overrides return nothing except ID's new AFD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
  using System;
  using UnityEngine;


  public sealed class BQB : PPB
  {
    protected override void CD(NPB rules)
    {
      BQB x = this;
      // Both entries on the HC rule take 0.4f as their first argument.
      rules.WB((Func<MZC, bool>) (state => state.get_HC())).get_FB().CB(50, (BHB) new FDD(0.4f, NXC.Any)).CB(50, (BHB) new DXC(0.4f, NXC.Any, true));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_FC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_OC() && state.get_KC())).get_FB().CB(10, (BHB) new UXB(x.UC)).CB(10, (BHB) new SXB(x.UC));
      rules.WB((Func<MZC, bool>) (state => state.get_PC())).get_FB().CB(6, (BHB) new QXB(false)).CB(1, (BHB) new QXB(true));
      // This rule goes through GB(0.5f) instead of get_FB and gives the Left and Right AXC entries
      // equal integers of 50. ZB is read only when XB is true.
      rules.WB((Func<MZC, bool>) (state => state.get_XB() && state.get_ZB())).GB(0.5f).CB(50, (BHB) new AXC(1f, NXC.Left, 0.7f)).CB(50, (BHB) new AXC(1f, NXC.Right, 0.7f));
      // The IB function scales the target's WB by 0.8, so a WB of 0.5 yields 0.4.
      rules.WB((Func<MZC, bool>) (state => state.get_DC())).IB((Func<GYC, float>) (target => target.get_WB() * 0.8f)).CB(10, (BHB) new SXB(x.UC)).CB(10, (BHB) new UXB(x.UC));
    }

    protected override void DD(NPB.IPB predicate)
    {
      predicate.BB(30, new AXC(0.7f, NXC.Any));
    }

    protected override void ED(NPB.JPB noiseTriggers)
    {
      noiseTriggers.BB(50, new KTC()).BB(10, new SVC(this.UC, 3, 5)).BB(10, new OVC(this.UC, 3, 5));
    }

    protected override void FD(NPB.KPB complexTriggers)
    {
      complexTriggers.BB(30, new DDD(this.UC, NXC.Any)).BB(20, new DXC(this.UC, NXC.Centre, true)).BB(15, new RXC(this.UC, NXC.Any));
    }

    protected override void GD(NPB.MPB behaviours)
    {
      behaviours.BB(50, new UZC());
    }

    protected override void HD(NPB.LPB movements)
    {
      movements.BB(20, new LUC(0.3f, 0.6f)).BB(20, new FUC(0.3f, 0.6f)).BB(10, new BUC(this.UC)).BB(10, new FVC());
    }

    protected override AFD ID()
    {
      UnityEngine.Vector3 bounds = new UnityEngine.Vector3(this.UC, this.UC, this.UC);
      float range = this.UC;
      float spread = this.UC;
      // size is a fixed 0.8 here and is not derived from UC.
      float size = 0.8f;
      float reach = this.UC;
      float baseSize = this.UC;
      float power = this.UC;
      float duration = this.UC;
      // reach goes in as the tenth argument, after two further UC reads with 0.7f between them.
      return new AFD(bounds, range, spread, size, baseSize, power, this.UC, 0.7f, this.UC, reach, 1f, 0.1f, duration);
    }
  }
}
