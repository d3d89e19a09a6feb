/*
 * Controls a screen that closes on BF. It calls ZI, runs the view's BJ, and then calls onClosed.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A
{
  public sealed class WYE : ZYB<XYE>
  {
    private readonly Action onClosed;

    public WYE(Action onClosed)
      : base(false)
    {
      this.onClosed = onClosed;
    }

    public void BF()
    {
      ((LW) this.YC).ZI();
      MC.EB(new Action<Action>(this.YC.BJ)).GB(new Action(this.NotifyClosed)).FB((Action) null);
    }

    private void NotifyClosed()
    {
      this.onClosed();
    }
  }
}
