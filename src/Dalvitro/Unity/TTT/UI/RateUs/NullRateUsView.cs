/*
 * Stands in for the rate-us view without drawing anything. Each animate-out method calls its
 * callback at once with an empty source, and display completes immediately. Email, store, prepare
 * and dispose do nothing, so the presenter's choices run straight through.
 */
using System;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Lanrimex.Unity.Core.Devices;

namespace Dalvitro.Unity.TTT.UI.RateUs
{
    public class NullRateUsView : View<RateUsPresenter>, IRateUs
    {
        public NullRateUsView(RateUsPresenter presenter) : base(presenter)
        {
        }

        public void AnimateOutDepletedThen(Action<string> action)
        {
            // Callbacks receive string.Empty instead of a view-model source, and the presenter's
            // handlers ignore that argument.
            action(string.Empty);
        }

        public void AnimateOutPositiveFeedbackThen(Action<string> action)
        {
            action(string.Empty);
        }

        public void AnimateOutThen(Action<string> action)
        {
            action(string.Empty);
        }

        public void LaunchEmail(IDevice current)
        {
        }

        public void LaunchStore()
        {
        }

        /// <summary>
        /// The completion callback runs synchronously, so anything waiting on display continues
        /// immediately.
        /// </summary>
        protected override void OnDisplay(Action oc)
        {
            oc();
        }

        protected override void OnDispose()
        {
        }

        protected override void OnPrepare()
        {
        }
    }
}
