/*
 * On continue, runs the continuation directly, or, when hideFirst is set, passes it to the view's
 * Close instead of running it here.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A
{
  public sealed class OpponentQuitPresenter : ZYB<IOpponentQuitPresentable>
  {
    private readonly bool hideFirst;
    private readonly Action onContinue;

    public OpponentQuitPresenter(bool hide, Action action)
      : base(false)
    {
      hideFirst = hide;
      onContinue = action;
    }

    public void RequestContinue()
    {
      if (hideFirst)
      {
        YC.Close(onContinue);
        return;
      }

      onContinue();
    }
  }
}
