/*
 * Cycles a status label through the text followed by zero to three dots, one frame per interval.
 * StartAnimating waits one second before the first frame. After that, each Animate pass schedules
 * the next one until StopAnimating or OnExit clears the flag.
 */
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AnimatedEllipsisView : ViewState
    {
        private readonly float interval;
        private readonly string[] frames;
        private int frameIndex;
        private bool isAnimating;

        public AnimatedEllipsisView(ViewStateMachine stateMachine, string text, float interval = 0.5f)
            : base(stateMachine)
        {
            this.interval = interval;
            frames = new[] { text, text + ".", text + "..", text + "..." };
        }

        public void StartAnimating()
        {
            isAnimating = true;
            Delay.Seconds(1f).ThenRun(Animate).Start(null);
        }

        public void StopAnimating()
        {
            isAnimating = false;
        }

        protected override void OnExit()
        {
            isAnimating = false;
        }

        private IEnumerator Animate()
        {
            if (!isAnimating)
                yield break;

            StatusLabel.SetText(frames[frameIndex]);
            // The index runs 0, 1, 2, 3 and then wraps to 0, matching the four frames built in the
            // constructor.
            if (++frameIndex > 3)
                frameIndex = 0;

            yield return new WaitForSeconds(interval);

            // The flag is checked again after the wait, so a stop during the interval ends the
            // chain without another frame.
            if (isAnimating)
                Coroutines.Start(Animate());
        }
    }
}
