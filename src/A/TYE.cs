/*
 * Generic base holding a TView that filters incoming messages. IJ forwards a GY to HM only when
 * handlingEnabled is true and the message is a TMessage, and otherwise drops it. BK and DK both
 * clear the flag, so a subclass has to call set_HT(true) before HM receives anything. GJ reports
 * typeof(TMessage).
 */
using System;
using System.Runtime.CompilerServices;

namespace A
{
  public abstract class TYE<TView, TMessage> : VME<TView>, Dalvitro.Unity.TTT.Runtime.HY, Dalvitro.Unity.TTT.Runtime.UV, IDisposable where TView : IDisposable where TMessage : class, Dalvitro.Unity.TTT.Runtime.GY
  {
    private bool handlingEnabled;

    protected TYE(TView view)
      : base(view)
    {
      this.FP();
    }

    public abstract void ZI(System.Action onHidden);

    public void IJ(Dalvitro.Unity.TTT.Runtime.GY message)
    {
      if (!this.get_HT())
        return;
      // The as cast yields null for any other message type, so a mismatched message is ignored
      // without throwing.
      TMessage typedMessage = (object) message as TMessage;
      if ((object) typedMessage == null)
        return;
      this.HM(typedMessage);
    }

    public Type GJ
    {
      get
      {
        return typeof (TMessage);
      }
    }

    public virtual void HJ()
    {
    }

    [SpecialName]
    private bool get_HT()
    {
      return this.handlingEnabled;
    }

    [SpecialName]
    protected void set_HT(bool value)
    {
      this.handlingEnabled = value;
    }

    protected virtual void HM(TMessage message)
    {
    }

    protected override void BK(System.Action onShown)
    {
      this.set_HT(false);
    }

    protected override void DK()
    {
      this.set_HT(false);
    }
  }
}
