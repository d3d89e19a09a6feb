/*
 * Holds two callbacks for the YC target. BF, also reached through EG, calls XI, runs onBack, then
 * calls ZI(0.2). AH calls XI and ZI(0) first and only then passes item to onSelect, so the two
 * paths run their steps in different orders.
 */
using System;

namespace A
{
  public sealed class UYE : Dalvitro.Unity.TTT.Runtime.FYB<VYE>
  {
    private readonly Action onBack;
    private readonly Action<Dalvitro.Unity.TTT.Runtime.IW> onSelect;

    public UYE(Action onBack, Action<Dalvitro.Unity.TTT.Runtime.IW> onSelect)
      : base(false)
    {
      this.onBack = onBack;
      this.onSelect = onSelect;
    }

    public void EG()
    {
      this.BF();
    }

    public void BF()
    {
      ((Dalvitro.Unity.TTT.Runtime.CW) this.YC).XI();
      this.onBack();
      this.YC.ZI(0.2f);
    }

    public void AH(Dalvitro.Unity.TTT.Runtime.IW item)
    {
      ((Dalvitro.Unity.TTT.Runtime.CW) this.YC).XI();
      this.YC.ZI(0.0f);
      this.onSelect(item);
    }
  }
}
