/*
 * Keeps the in-match boost meter in step with the career boost level and turns taps on it into
 * refills. The controller stores the level as a 0..1 unit value, pushes it to BoostMeterView, and
 * animates it when a BoostLevelChangedEvent arrives. A tap from the view enters OnRefillRequested,
 * which either shows a one-time explanation or brackets the refill dialog between the
 * onDisplayingDialog and onClosingDialog callbacks. The expanded and visible flags let Contract,
 * Expand, Hide and Restore be called repeatedly without replaying view animations, and Dispose
 * must run to drop the event subscription.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    using System;
    using Chains;
    using Extensions;
    using Scenes.Match.Views;
    using Services;
    using TTT.BroadcastEvents;
    using TTT.Data;
    using TTT.Interfaces;
    using TTT.Interfaces.Ui;
    using Widgets;
using Dalvitro.Unity.Extensions;
    using SL = Dalvitro.Unity.Services.SL;
    using IInstance = Dalvitro.Unity.Widgets.IInstance;

    /// <summary>
    /// Orchestrates the boost meters
    /// </summary>
    public class BoostMeterController : IDisposable
    {
        /// <summary>
        /// Unit value at or below which a refill is allowed; FlashBoostText compares this against
        /// the raw career level instead of the unit value.
        /// </summary>
        public const float MinimumBoostThreshold = 0.25f;
        private readonly Action onClosingDialog;
        private readonly Action onDisplayingDialog;
        private readonly IBoostRefillController refillController;
        private readonly BoostMeterView view;
        private IBoostExplanationView boostExplanationView;
        /// <summary>
        /// True while the view is animating between values; level changes that arrive during that
        /// time only update boostUnitValue.
        /// </summary>
        private bool animatingDepletion;
        /// <summary>
        /// Boost level divided by Settings.MaxBoostLevel and clamped to 0..1; this is the value the
        /// view and the refill dialog receive.
        /// </summary>
        private float boostUnitValue;
        private bool expanded;
        private bool visible;

        public static BoostMeterController Create(IInstance parent, Action onDisplayingDialog, Action onClosingDialog)
        {
            return new BoostMeterController(
                parent,
                new BoostRefillController(),
                new BoostMeterApplicationsStrategy(),
                onDisplayingDialog, 
                onClosingDialog,
                Settings.Career.BoostLevel);
        }

        public void Contract()
        {
            if (!expanded)
            {
                return;
            }

            expanded = false;
            view.Contract();
            view.StopFlashing();
        }

        /// <summary>
        /// Unlike Expand, this sets both flags without checking them and passes a duration to the
        /// view, so it also works from a hidden state.
        /// </summary>
        public void Display(float animateDuration = 0.5f)
        {
            expanded = true;
            visible = true;
            view.Display(animateDuration);
            FlashBoostText();
            view.UpdateApplications();
        }

        public void Dispose()
        {
            view.DisposeIfNotNull();
            refillController.DisposeIfNotNull();
            Context.Eventing.UnsubscribeFromEvent<BoostLevelChangedEvent>(BoostLevelChanged);
        }

        public void Expand()
        {
            if (expanded)
            {
                return;
            }

            expanded = true;
            view.Expand(FlashBoostText);
        }

        public void Hide()
        {
            if (!visible)
            {
                return;
            }

            visible = false;
            view.Hide();
        }

        public void Recover()
        {
            expanded = true;
            visible = true;
            view.DisplayForRecovery();
            view.UpdateApplications();
            FlashBoostText();
        }

        /// <summary>
        /// Acts only when hidden, and refreshes the applications before the view restores so the
        /// restored meter shows the current count.
        /// </summary>
        public void Restore()
        {
            if (visible)
            {
                return;
            }

            visible = true;
            view.UpdateApplications();
            view.Restore();
            FlashBoostText();
        }

        public void UpdateApplications()
        {
            view.UpdateApplications();
        }

        /// <summary>
        /// Runs the same path as a real tap, so the callback fires at once when the meter is above
        /// the threshold.
        /// </summary>
        public void SimulateTapForBoostExplanation(Action onBoostExplanationComplete)
        {
            OnRefillRequested(onBoostExplanationComplete);
        }

        private static float CalculateUnitValue(float boost)
        {
            // For example, a level of half the maximum gives 0.5, levels above the maximum give 1
            // and negative levels give 0.
            return (boost / Settings.MaxBoostLevel).Collar(0f, 1f);
        }

        private BoostMeterController(IInstance parent, IBoostRefillController refillController, IBoostMeterApplicationsStrategy applicationsStrategy, Action onDisplayingDialog, Action onClosingDialog, float boostLevel)
        {
            this.onDisplayingDialog = onDisplayingDialog;
            this.onClosingDialog = onClosingDialog;
            this.refillController = refillController;
            view = new BoostMeterView(parent, applicationsStrategy, OnRefillRequested);

            Context.Eventing.SubscribeToEvent<BoostLevelChangedEvent>(BoostLevelChanged);
            view.Value = boostUnitValue = CalculateUnitValue(boostLevel);
        }

        private void BoostLevelChanged(BoostLevelChangedEvent e)
        {
            var oldUnit = boostUnitValue;
            boostUnitValue = CalculateUnitValue(e.Level);

            // The running animation snaps to the latest boostUnitValue when it ends, so
            // overlapping changes are not animated separately.
            if (animatingDepletion)
            {
                return;
            }

            animatingDepletion = true;

            view.AnimateValue(oldUnit, boostUnitValue, OnBoostDepletionCompleted);
        }

        private void FlashBoostText()
        {
            if (Settings.Career.BoostLevel <= MinimumBoostThreshold)
            {
                view.Flash();
            }
        }

        private void OnBoostDepletionCompleted()
        {
            animatingDepletion = false;
            view.Value = boostUnitValue;
        }

        /// <summary>
        /// Runs after the refill dialog finishes: the meter stops flashing once the value is above
        /// the threshold, input is re-enabled and other listeners get BoostRefilledEvent.
        /// </summary>
        private void OnRefillCompleted()
        {
            if (!RefillAllowed())
            {
                view.StopFlashing();
            }

            onClosingDialog();
            refillController.DisposeIfNotNull();
            boostExplanationView.DisposeIfNotNull();

            Context.Eventing.BroadcastEvent(new BoostRefilledEvent());
            Context.Input.Enable();
        }

        private void OnRefillRequested()
        {
            OnRefillRequested(null);
        }

        private void OnRefillRequested(Action onComplete)
        {
            // Above MinimumBoostThreshold there is nothing to refill, so a waiting caller is
            // released straight away.
            if (!RefillAllowed())
            {
                onComplete.InvokeIfNotNull();
                return;
            }

            // This applies to the first refill request only. The flag is cleared before the view
            // is created, so later taps skip straight to the dialog, and input stays disabled
            // until the explanation view calls back.
            if (Settings.Career.RequiresBoostExplanation)
            {
                Context.Input.Disable();
                Settings.Career.RequiresBoostExplanation = false;

                this.boostExplanationView = SL
                    .Get<IScreenFactory>()
                    .CreateBoostExplanationView(this, () =>
                    {
                        onComplete.InvokeIfNotNull();
                        Context.Input.Enable();
                    });

                // A one-second delay comes before the explanation is shown, and its display
                // completion re-enables input.
                Wait
                   .For(1f)
                   .Then(() => boostExplanationView.PrepareAndDisplay(Context.Input.Enable));

                return;
            }

            // A tap while the explanation is open dismisses it first, and the refill dialog then
            // opens.
            boostExplanationView?.TapBoostToLeave(() =>
            {
                boostExplanationView.Dispose();
                boostExplanationView = null;
            });

            ShowRefillDialog();
        }

        private void ShowRefillDialog()
        {
            onDisplayingDialog();
            refillController.Display(boostUnitValue, OnRefillCompleted);
        }

        private bool RefillAllowed()
        {
            return boostUnitValue <= MinimumBoostThreshold;
        }
    }
}
