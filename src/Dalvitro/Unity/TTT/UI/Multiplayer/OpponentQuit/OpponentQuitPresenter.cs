/*
 * Presenter for the opponent-quit notice. On continue it either asks the view to close, handing
 * over the continue callback for the view to run when closing ends, or calls the callback
 * directly, as fixed by closeOnContinue at construction.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.OpponentQuit
{
    public class OpponentQuitPresenter : Presenter<IOpponentQuitPresentable>
    {
        private readonly bool closeOnContinue;
        private readonly Action onContinue;

        public OpponentQuitPresenter(bool closeOnContinue, Action onContinue) : base(false)
        {
            this.closeOnContinue = closeOnContinue;
            this.onContinue = onContinue;
        }

        public void RequestContinue()
        {
            if (this.closeOnContinue)
            {
                View.Close(onContinue);
            }
            else
            {
                onContinue();
            }
        }
    }
}
