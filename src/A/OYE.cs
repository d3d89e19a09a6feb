/*
 * Controls the pause screen. It keeps the selected page in the shared JPB.RB.FC value and passes
 * page switches, hiding and showing to its view YC. Quit, restart and resume each call ZI on the
 * view before running their constructor callback.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A
{
  public sealed class OYE : ZYB<KYE>
  {
    private readonly Action onQuit;
    private readonly Action onRestart;
    private readonly Action onResume;

    public OYE(Action onQuit, Action onRestart, Action onResume)
      : base(false)
    {
      this.onQuit = onQuit;
      this.onRestart = onRestart;
      this.onResume = onResume;
    }

    public void BD()
    {
      this.WF();
    }

    public void RF(Action onHidden)
    {
      this.YC.BJ(onHidden);
    }

    /// <summary>
    /// SF, TF and XF skip the view call when FC already holds their value, so repeated selections
    /// do not switch again.
    /// </summary>
    public void SF()
    {
      if (JPB.RB.FC == TYC.BB)
        return;
      JPB.RB.FC = TYC.BB;
      this.YC.YL();
    }

    public void TF()
    {
      if (JPB.RB.FC == TYC.AB)
        return;
      JPB.RB.FC = TYC.AB;
      this.YC.BM();
    }

    public void OF()
    {
      ((LW) this.YC).ZI();
      this.onQuit();
    }

    public void UF()
    {
      ((LW) this.YC).ZI();
      this.onRestart();
    }

    public void VF(Action onShown)
    {
      this.ShowSelectedPage();
      ((DW) this.YC).UI(onShown);
    }

    public void WF()
    {
      ((LW) this.YC).ZI();
      this.onResume();
    }

    public void XF()
    {
      if (JPB.RB.FC == TYC.CB)
        return;
      JPB.RB.FC = TYC.CB;
      this.YC.AM();
    }

    public void YF()
    {
      this.ShowSelectedPage();
    }

    /// <summary>
    /// Reads FC without changing it. Any value other than BB or CB, including AB, shows the BM
    /// page.
    /// </summary>
    private void ShowSelectedPage()
    {
      switch (JPB.RB.FC)
      {
        case TYC.BB:
          this.YC.YL();
          break;
        case TYC.CB:
          this.YC.AM();
          break;
        default:
          this.YC.BM();
          break;
      }
    }
  }
}
