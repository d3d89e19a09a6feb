/*
 * Handles the trophies-won dialog's two actions for its view. Continuing animates the view out,
 * notifies the owner and auto-disposes, while opening game services hands control to IGameService.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Interfaces.GameServices;

namespace Dalvitro.Unity.TTT.UI.TrophiesWon
{
    public class TrophiesWonPresenter : Presenter<ITrophiesWonPresentable>
    {
        private readonly IGameService gameService;
        private readonly Action onClosed;

        public TrophiesWonPresenter(IGameService gameService, Action onClosed)
                : base(false)
        {
            this.gameService = gameService;
            this.onClosed = onClosed;
        }

        /// <summary>
        /// Input stays disabled until the out-animation and onClosed have both run.
        /// </summary>
        public void RequestContinue()
        {
            View.DisableInput();
            Start.With(View.AnimateOut)
                 .Then(() =>
                     {
                         onClosed();
                         AutoDisposeIfRequired();
                         View.EnableInput();
                     })
                 .Run();
        }

        public void RequestGameServices()
        {
            View.DisableInput();
            // EnableInput is passed as the completion callback, so input returns only when the
            // service calls back.
            gameService.DisplayForAchievementWon(View.EnableInput);
        }
    }
}
