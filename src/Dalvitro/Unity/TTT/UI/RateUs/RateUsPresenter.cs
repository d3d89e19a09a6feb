/*
 * Drives the rate-us dialog. Each choice first asks the view to animate out, with a sound for
 * rate, email or never. Only when that finishes does a private handler record the outcome on
 * RateUsScheduler, open the store or email app if needed, and call AutoDisposeIfRequired. Display
 * itself is only reported to analytics with its source.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Devices;

namespace Dalvitro.Unity.TTT.UI.RateUs
{
    public class RateUsPresenter : Presenter<IRateUsPresentable>
    {
        public RateUsPresenter() : base(true)
        {
        }

        public void OnRequestedClose()
        {
            View.AnimateOutThen(ScheduleForLater);
        }

        public void OnRequestedDisplay(string source)
        {
            // The screen name embeds the source; a view model built with displayNever true gives
            // "Rate Us (Scheduled)".
            Track.Screen("Rate Us ({0})".Fill(source));
        }

        public void OnRequestedEmail()
        {
            View.AnimateOutPositiveFeedbackThen(OpenEmailApp);
        }

        public void OnRequestedNever()
        {
            View.AnimateOutDepletedThen(NeverShowAgain);
        }

        public void OnRequestedRateUs()
        {
            View.AnimateOutPositiveFeedbackThen(OpenStore);
        }

        private void NeverShowAgain(string source)
        {
            // Never and close end in different scheduler records: never is recorded as final,
            // while close only postpones.
            RateUsScheduler.Instance.Record.NeverAskToRate();
            AutoDisposeIfRequired();
        }

        private void OpenEmailApp(string source)
        {
            RateUsScheduler.Instance.Record.EmailAppOpened();
            View.LaunchEmail(Device.Current);
            AutoDisposeIfRequired();
        }

        private void OpenStore(string source)
        {
            RateUsScheduler.Instance.Record.StoreOpened();
            View.LaunchStore();
            AutoDisposeIfRequired();
        }

        private void ScheduleForLater(string source)
        {
            // Close and back postpone the prompt by the configured interval instead of recording
            // an answer.
            RateUsScheduler.Instance.ScheduleForLater(Config.RateUsLaterInterval);
            AutoDisposeIfRequired();
        }
    }
}
