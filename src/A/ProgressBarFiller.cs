using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    /// <summary>
    /// A widget which tracks progression of a clock task.
    /// </summary>
    public sealed class ProgressBarFiller : AAD
    {
        private readonly bool canFill;
        private XR clockTask;
        private float fillFrom;

        /// <summary>
        /// Sets the fill duration and the point to fill from.
        /// </summary>
        /// <param name="duration">The time duration to fill the Progress Bar Filler.</param>
        /// <param name="fillFrom">The point the Progress Bar Filler fills from.</param>
        public void SetDuration(float duration, float fillFrom)
        {
            // When the bar cannot fill, the call is ignored entirely, including fillFrom, so a
            // later restart keeps the old starting point.
            if (!canFill) return;

            this.fillFrom = fillFrom;
            clockTask.TB = duration;
        }

        public void VT(float delaySeconds = 0)
        {
            // Showing is deferred by delaySeconds; with the default of 0 it still runs through the
            // NJ callback rather than inline.
            NJ
                .AB(delaySeconds)
                .BB(OnDelayElapsed);
        }

        #region Widget implementation

        public override void UO()
        {
            base.UO();
            if (!canFill) return;

            // Stops the clock when the widget is hidden so the fill does not advance while it is
            // off screen.
            clockTask.XB();
        }

        #endregion

        #region private implementation

        private void RestartFill()
        {
            if (!canFill) return;

            clockTask.XB();

            // The restart runs a newly obtained task from ES.MB, starting at fillFrom, instead of
            // reusing the stopped clockTask.
            var newClockTask = ES.MB.EE();
            newClockTask.TB = fillFrom;
            UJ.AB(clockTask);
            clockTask = newClockTask;
            newClockTask.WB();
        }

        #endregion

        #region protected implementation

        protected override void RM()
        {
            base.RM();
            // Hands the clock task to UJ on removal so it is not left running after the widget is
            // gone.
            UJ.AB(clockTask);
        }

        #endregion

        #region callbacks

        private void OnDelayElapsed()
        {
            // The base show runs before the canFill check, so a bar that cannot fill is still
            // shown, just never started.
            base.VT();
            if (!canFill) return;

            clockTask.WB();
        }

        #endregion
    }
}
