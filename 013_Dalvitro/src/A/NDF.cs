using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A
{
  public sealed class NDF : ZYB<KDF>
  {
    /// <summary>
    /// When set, continue hides the dialog first and runs the action only after the hide.
    /// </summary>
    private readonly bool hideFirst;
    private readonly Action onContinue;

    public NDF(bool hide, Action action)
      : base(false)
    {
      hideFirst = hide;
      onContinue = action;
    }

    /// <summary>
    /// Runs when Continue is pressed.
    /// </summary>
    public void RequestContinue()
    {
      if (hideFirst)
      {
        YC.NJ(onContinue);
        return;
      }

      onContinue();
    }
  }
}
