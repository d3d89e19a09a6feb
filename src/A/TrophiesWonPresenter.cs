/*
 * Handles two requests from its view, and each one first calls YC.ZI. Continuing hides the view
 * and then runs _onClosed, while the game-services request hands YC.AJ to the VU's WB.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;
using Dalvitro.Unity.TTT.Runtime;

#pragma warning disable 618

namespace A
{
    public sealed class TrophiesWonPresenter : ZYB<ITrophiesWonPresentable>
    {
        private readonly VU _gameService;
        
        private readonly Action _onClosed;
        
        public TrophiesWonPresenter(VU gameService, Action onClosed) : base(false)
        {
            _gameService = gameService;
            _onClosed = onClosed;
        }
    
        public void RequestContinue()
        {
            base.YC.ZI();
            // Hides through YC.AnimateOut, and _onClosed is invoked once StartChain chains NotifyClosed after it.
            StartChain.With(base.YC.AnimateOut).Then(NotifyClosed).Run(null);
        }
        
        public void RequestGameServices()
        {
            base.YC.ZI();
            // The view's AJ is passed on as given, and nothing else happens after the call.
            _gameService.WB(base.YC.AJ);
        }

        private void NotifyClosed()
        {
            _onClosed();
        }
    }
}
