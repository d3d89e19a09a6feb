/*
 * Controls a choice screen for the match GF. It tracks its visible page in a private field instead
 * of shared state. Either choice hides the view and then runs its callback.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A
{
  public sealed class RYE : ZYB<HYE>
  {
    private readonly Action onFirstChoice;
    private readonly Action onSecondChoice;
    private RYE.Page shownPage;

    public RYE(JBB match, Action onFirstChoice, Action onSecondChoice)
      : base(true)
    {
      this.GF = match;
      this.onFirstChoice = onFirstChoice;
      this.onSecondChoice = onSecondChoice;
    }

    public JBB GF { get; private set; }

    /// <summary>
    /// On time out, passes a new VGE and 6 to the match, with the view's VL as the action.
    /// </summary>
    public void IE()
    {
      LHB.EB("Time Out");
      this.GF.VC<VGE>(new VGE(), 6f, new Action(this.YC.VL), (Action) null, true);
    }

    public void AG()
    {
      this.CloseThen(this.onFirstChoice);
    }

    public void BG()
    {
      this.CloseThen(this.onSecondChoice);
    }

    public void BD()
    {
      this.YC.WL();
    }

    /// <summary>
    /// shownPage starts as First, the enum default, so CG does nothing until SF or XF has changed
    /// it.
    /// </summary>
    public void SF()
    {
      if (this.shownPage == RYE.Page.Second)
        return;
      this.YC.YL();
      this.shownPage = RYE.Page.Second;
    }

    public void XF()
    {
      if (this.shownPage == RYE.Page.Third)
        return;
      this.YC.AM();
      this.shownPage = RYE.Page.Third;
    }

    public void CG()
    {
      if (this.shownPage == RYE.Page.First)
        return;
      this.YC.ZL();
      this.shownPage = RYE.Page.First;
    }

    /// <summary>
    /// LHB.BB and ZI run at once. HD and then next run only in the continuation given to GB.
    /// </summary>
    private void CloseThen(Action next)
    {
      LHB.BB();
      ((LW) this.YC).ZI();
      MC.EB(new Action<Action>(this.YC.BJ)).GB(new Action(() =>
      {
        this.HD();
        next();
      })).FB((Action) null);
    }

    private enum Page
    {
      First,
      Second,
      Third,
    }
  }
}
