/*
 * Presenter for a career progress screen: OnRequestedContinue runs the supplied continuation, and
 * TrackScreen records a screen view under a fixed name.
 */
using Dalvitro.Unity.TTT.Analytics;
using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

namespace Dalvitro.Unity.TTT.UI.CareerProgress
{
  public class CareerProgressPresenter : Presenter<ICareerProgressPresentable>
  {
    private readonly Action onContinue;

    public CareerProgressPresenter(Action onContinue) : base(true)
    {
      this.onContinue = onContinue;
    }

    public void OnRequestedContinue()
    {
      onContinue();
    }

    public void TrackScreen()
    {
      Track.Screen("Career Progress");
    }
  }
}
