/*
 * On a continue request this presenter blocks view input, runs the view's exit animation, and then
 * disposes itself if required before invoking the supplied continuation.
 */
using System;
using Dalvitro.Unity.Chains;

namespace Dalvitro.Unity.TTT.UI.UnlockNewPlayerCard
{
    public class UnlockNewPlayerCardPresenter : Presenter<IUnlockNewPlayerCardPresentable>
    {
        private readonly Action onContinue;
        public UnlockNewPlayerCardPresenter(Action onContinue) : base(true)
        {
            this.onContinue = onContinue;
        }

        public void RequestContinue()
        {
            View.DisableInput();

            Start
                .With(View.AnimateOut)
                .Then(() =>
                {
                    AutoDisposeIfRequired();
                    onContinue();
                }).Run();
        }
    }
}
