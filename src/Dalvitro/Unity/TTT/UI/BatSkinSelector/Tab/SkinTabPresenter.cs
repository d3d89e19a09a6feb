/*
 * Base for skin tab presenters: it holds the view, the current skin and a dispose token, and sends
 * skin tab requests to a callback. By default a skin tap does nothing; subclasses decide what it
 * changes.
 */
using System;

namespace Dalvitro.Unity.TTT.UI.BatSkinSelector.Tab
{
    public abstract class SkinTabPresenter : IDisposable
    {
        /// <summary>
        /// Subclasses tie subscriptions to this token; Dispose releases them.
        /// </summary>
        protected readonly ActionsToken disposeToken;
        protected BatSkinVM currentBatSkinVm;
        private readonly Action onSkinTabRequested;

        protected SkinTabPresenter(Action onSkinTabRequested)
        {
            this.onSkinTabRequested = onSkinTabRequested;
            disposeToken = new ActionsToken();
        }

        public SkinTab View { get; set; }

        public void Dispose()
        {
            disposeToken.Dispose();
        }

        public void RequestSkinTab()
        {
            onSkinTabRequested();
        }

        public virtual void RequestUpdateBat(BatSkinVM batSkinVm)
        {
        }

        public void SetInitialSkin(BatSkinVM batSkinVm)
        {
            // Gives reverts a skin to fall back on before any tap.
            currentBatSkinVm = batSkinVm;
        }
    }
}
