/*
 * Presenter for the disconnect confirmation. Cancelling disables the view's input, chains the
 * view's out-animation before a step that auto-disposes if required and then calls the cancel
 * callback. Confirming calls the disconnect callback at once, without disabling input or
 * animating.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.DisconnectConfirm
{
    public class DisconnectConfirmPresenter : Presenter<IDisconnectConfirmPresentable>
    {
        private readonly Action onCancel;
        private readonly Action onDisconnect;

        public DisconnectConfirmPresenter(Action onDisconnect, Action onCancel) : base(true)
        {
            this.onDisconnect = onDisconnect;
            this.onCancel = onCancel;
        }

        public void RequestCancel()
        {
            // Input goes off before the out-animation so the view cannot take further requests
            // while it leaves.
            View.DisableInput();
            Start.With(View.AnimateOut).Then(() =>
            {
                AutoDisposeIfRequired();
                onCancel();
            }).Run();
        }

        public void RequestDisconnect()
        {
            onDisconnect();
        }
    }
}
