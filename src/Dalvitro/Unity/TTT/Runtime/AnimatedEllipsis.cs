/*
 * Shows a text followed by zero to three dots in turn, sending one frame to SLD.LB per interval.
 * StartAnimating sets the running flag and schedules Animate through StartChain after one second.
 * Each Animate step sends a frame, waits, then starts a new Animate coroutine instead of looping,
 * so clearing the flag in StopAnimating or Disposing ends the chain at its next check.
 */
using System;
using System.Collections;
using Lanrimex.Unity.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AnimatedEllipsis : LifetimeObject
    {
        private readonly float interval;

        private readonly String[] frames;

        private Int32 frameIndex;

        private Boolean isRunning;

        public AnimatedEllipsis(IDisposalHub owner, String text, Single frameInterval = 0.5f) : base(owner)
        {
            this.interval = frameInterval;

            this.frames = new String[4];

            this.frames[0] = text;

            this.frames[1] = text + ".";

            this.frames[2] = text + "..";

            this.frames[3] = text + "...";
        }

        public void StartAnimating()
        {
            this.isRunning = true;

            StartChain.Wait(1f).Call(this.Animate).Run();
        }

        public void StopAnimating()
        {
            this.isRunning = false;
        }

        protected override void Disposing()
        {
            this.isRunning = false;
        }

        private IEnumerator Animate()
        {
            if (this.isRunning)
            {
                SLD.LB(this.frames[this.frameIndex]);

                // Wraps after the fourth frame: index 3 becomes 4, which is past the last slot, so
                // it resets to 0.
                if (++this.frameIndex > 3) this.frameIndex = 0;

                yield return new WaitForSeconds(interval);

                if (this.isRunning)
                {
                    Coroutines.Run(this.Animate());
                }
            }
        }
    }
}
