/*
 * Handles the continue request: it calls YC.ZI, plays YC.AnimateOut, then runs HD and the close
 * callback.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class UnlockNewPlayerCardPresenter : ZYB<IUnlockNewPlayerCardPresentable>
    {
        private readonly Action _onClosed;

        public UnlockNewPlayerCardPresenter(Action onClosed) : base(true)
        {
            _onClosed = onClosed;
        }

        public void RequestContinue()
        {
            YC.ZI();
            StartChain.With(YC.AnimateOut).Then(OnHidden).Run(null);
        }

        private void OnHidden()
        {
            HD();
            // _onClosed runs only after the hide animation has finished and HD has run.
            _onClosed();
        }
    }
}
