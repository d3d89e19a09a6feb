using System;
using Dalvitro.Unity.TTT.Runtime;
using A;

namespace A
{
    /// <summary>
    /// Controller for the reputation popup: on close it hides the view, waits for it, then disposes
    /// and tells its owner.
    /// </summary>
    public sealed class ReputationExplainedPresenter : ZYB<IReputationExplainedPresentable>
    {
        private readonly Action onClose;

        public ReputationExplainedPresenter(Action a) : base(true)
        {
            onClose = a;
        }

        public void RequestClose()
        {
            // ZI is called before hiding, then onClose runs only after AnimateOut reports the
            // slide-out finished and HD has run.
            base.YC.ZI();
            StartChain.With(base.YC.AnimateOut).Then(OnClosed).Run(null);
        }

        private void OnClosed()
        {
            base.HD();
            onClose();
        }
    }
}
