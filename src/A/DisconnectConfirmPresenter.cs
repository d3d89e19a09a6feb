/*
 * Confirming calls the confirm callback at once; cancelling calls the view's ZI, waits for its
 * AnimateOut, then runs HD and the cancel callback.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A
{
  public sealed class DisconnectConfirmPresenter : ZYB<IDisconnectConfirmPresentable>
  {
    private readonly Action onCancel, onConfirm;

    public DisconnectConfirmPresenter(Action confirm, Action cancel)
      : base(true)
    {
      onConfirm = confirm;
      onCancel = cancel;
    }

    public void RequestCancel()
    {
      YC.ZI();

      // OnHidden runs only when AnimateOut calls the continuation it receives.
      StartChain.With(new Action<Action>(YC.AnimateOut)).Then(OnHidden).Run(null);
    }

    public void RequestDisconnect()
    {
      onConfirm();
    }

    private void OnHidden()
    {
      HD();

      onCancel();
    }
  }
}
