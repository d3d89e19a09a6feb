/*
 * Shows a small reputation readout (a number plus a star fill) and keeps it current only while
 * displayed. `Display` subscribes to `Settings.Career.ReputationChanged`; `Hide` and `Dispose`
 * unsubscribe. The displayed and disposed flags make repeated calls harmless. Star fill and
 * pulsing come from `NormalisedReputationCalculator`, fed by three delegates. Clicking the readout
 * opens the reputation-explained screen.
 */
using System;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career
{
    public class ReputationController : IDisposable
    {
        readonly Func<int> getMaxValue;
        readonly Func<int> getMinValue;
        readonly Func<int> getReputation;
        readonly ReputationSmallView view;
        bool displayed;
        bool disposed;
        IReputationExplained reputationExplained;

        /// <summary>
        /// Any null delegate falls back to its default: last unlocked event threshold, next event
        /// threshold, or current reputation.
        /// </summary>
        public ReputationController(Func<int> getMinValue = null, Func<int> getMaxValue = null, Func<int> getReputation = null)
        {
            this.getMinValue = getMinValue ?? (() => Settings.Career.Events.LastUnlocked.Threshold);
            this.getMaxValue = getMaxValue ?? (() => CareerEventProvider.NextEventThreshold);
            this.getReputation = getReputation ?? (() => Settings.Career.Reputation);

            view = new ReputationSmallView(OnRClicked);
        }

        public void Display()
        {
            if (displayed)
            {
                return;
            }

            displayed = true;
            Settings.Career.ReputationChanged += OnReputationChanged;
            Update();
            // `PulseIfRequired` is handed to the view and is not called here.
            view.Display(PulseIfRequired);
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            disposed = true;
            Unsubscribe();
            view.DisposeIfNotNull();
        }

        public void Hide()
        {
            if (!displayed)
            {
                return;
            }

            displayed = false;
            Unsubscribe();
            view.AnimateOut();
        }

        public void Prepare(Action onComplete)
        {
            view.LoadResources();
            onComplete();
        }

        void PulseIfRequired()
        {
            var reputation = getReputation();
            var min = getMinValue();
            var max = getMaxValue();

            float normalisedReputation = NormalisedReputationCalculator.Calculate(reputation, min, max);

            // Pulses only when near the next event without having reached it. For example, 0.75
            // pulses, while 0.5 and 1.0 do not.
            if (normalisedReputation >= 0.7f && normalisedReputation < 1f)
            {
                view.Pulse();
            }
        }

        void OnRClicked()
        {
            Context.Input.Disable();
            view.StopPulsing();

            reputationExplained = SL.Get<IScreenFactory>()
                                    .CreateReputationExplained((uint)getReputation(), OnReputationClosed);
            reputationExplained.ZOrder = 30;
            Start.With(reputationExplained.PrepareAndDisplay)
                 .Then(Context.Input.Enable)
                 .Run();
        }

        void OnReputationClosed()
        {
            // Input is re-enabled when the explanation screen closes, matching the disable in
            // `OnRClicked`.
            reputationExplained.DisposeIfNotNull();
            Context.Input.Enable();
        }

        void OnReputationChanged(int newR)
        {
            Update();
        }

        void Unsubscribe()
        {
            Settings.Career.ReputationChanged -= OnReputationChanged;
        }

        /// <summary>
        /// The readout's number and star fill are both recomputed from the delegates on each
        /// reputation change.
        /// </summary>
        void Update()
        {
            var min = getMinValue();
            var max = getMaxValue();
            var reputation = getReputation();

            view.TextValue = reputation;
            view.StarValue = NormalisedReputationCalculator.Calculate(reputation, min, max);
        }
    }
}
