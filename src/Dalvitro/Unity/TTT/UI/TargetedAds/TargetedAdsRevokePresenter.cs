/*
 * Resolves the revoke-consent dialog by animating it out, then passing true to onClosed for revoke
 * or false for keep. It changes no setting itself and leaves that to the caller.
 */
using System;
using Dalvitro.Unity;
using Dalvitro.Unity.TTT.Services;
using Dalvitro.Unity.TTT.UI.Widget.LegalDialog;

namespace Dalvitro.Unity.TTT.UI.TargetedAds
{
    public class TargetedAdsRevokePresenter : Presenter<ILegalPresentable>
    {
        private readonly Action<bool> onClosed;

        public TargetedAdsRevokePresenter(Action<bool> onClosed) : base(false)
        {
            this.onClosed = onClosed;
        }

        public void OnRevoke()
        {
            View.AnimateOut(() => onClosed(true));
        }

        public void OnKeep()
        {
            View.AnimateOut(() => onClosed(false));
        }
    }
}
