/*
 * Handles the close and get-game actions of the cross-promotion dialog, writing promo state to
 * History and driving the view. Closing plays the view's out animation, then disposes if required
 * and calls onClose. Opening the game records tracking and marks the promo acknowledged.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.DartsOfFury
{
  public class DartsOfFuryPresenter : Presenter<IDartsOfFuryPresentable>
  {
    private readonly Action onClose;
    private readonly CrossPromoSource source;
    
    public DartsOfFuryPresenter(Action onClose, CrossPromoSource source) : base(true)
    {
      this.onClose = onClose;
      this.source = source;
    }

    public void RequestClose()
    {
      if (!History.DartsOfFuryAck) {
        // The first close time is stored only once, and only while the promo has never been
        // acknowledged.
        if (History.LastDartsOfFuryAdShown.Equals(DateTime.MinValue)) {
          History.LastDartsOfFuryAdShown = DateTime.UtcNow;
        }
      }
      History.DartsOfFuryShown = true;

      View.DisableInput();

      Chains.Start
        .With(View.AnimateOut)
        .Then(() =>
        {
          AutoDisposeIfRequired();

          onClose.InvokeIfNotNull();
        })
        .Run();
    }

    public void RequestGame()
    {
      Track.CrossPromo(CrossPromoGame.DartsOfFury, source);
      History.DartsOfFuryAck = true;
      Application.OpenURL(Config.DoFUrl);
    }
  }
}
