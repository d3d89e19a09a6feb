/*
 * Runs the refill flow. When the career has no boost applications left, it offers the get-boost
 * screen first; otherwise it spends one application, shows the refill dialog, fills the boost
 * level to its maximum and calls the completion callback after the dialog animates out.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using System;
    using Analytics;
    using Behaviours;
    using Extensions;
    using Interfaces.Ui;
    using Scenes.Match.Views;
    using Services;
    using TTT.BroadcastEvents;
    using TTT.Data;
    using TTT.Interfaces;
using Dalvitro.Unity.Extensions;
    using SL = Dalvitro.Unity.Services.SL;

    /// <summary>
    /// Controller that manages the overlay dialog for boosting the meter
    /// </summary>
    public class BoostRefillController : IBoostRefillController, ITrackableScreen
    {
        private Action onComplete;
        private IGetBoostView getBoostView;
        private BoostRefillDialogView refillDialog;

        public void Display(float boostUnitValue, Action onComplete)
        {
            this.onComplete = onComplete;

            // If a boost is awarded, Display runs again with the same arguments and takes the
            // dialog path; if not, onComplete runs without any refill.
            if (Settings.Career.BoostApplications == 0)
            {
                getBoostView = SL
                    .Get<IScreenFactory>()
                    .CreateGetBoostForMatch(boostWasAwarded =>
                    {
                        if (boostWasAwarded)
                        {
                            Display(boostUnitValue, onComplete);
                        }
                        else
                        {
                            onComplete();
                        }
                    });
                getBoostView.PrepareAndDisplay();

                return;
            }

            Track.Screen("Boost Refill");

            // One application is spent as soon as the dialog opens, before the player completes
            // the refill.
            Settings.Career.BoostApplications--;

            refillDialog = BoostRefillDialogView.Create(boostUnitValue, null);

            refillDialog.Display(OnRefillCompleted).Asynchronously();
        }

        public void Dispose()
        {
            getBoostView.DisposeIfNotNull();
            refillDialog.DisposeIfNotNull();
        }

        private void OnRefillCompleted()
        {
            // onComplete is passed to the animate-out, so callers resume only after the dialog is
            // gone.
            Settings.Career.BoostLevel = Settings.MaxBoostLevel;
            refillDialog.AnimateOutAndDispose(onComplete).Asynchronously();

            Context.Eventing.BroadcastEvent(new BoostRefilledEvent());
        }

        private void OnRefillContinue()
        {
            onComplete();
        }
    }
}
