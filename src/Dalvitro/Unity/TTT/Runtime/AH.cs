using System;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// The frame timer under the name and members that the obfuscated files use for it.
    /// </summary>
    public sealed class AH : Timer {
        public AH(float delayInSeconds, Action callback) : base(delayInSeconds, callback) {
        }

        public float JB => Remaining;

        public void KB() => Pause();

        public void LB() => Resume();

        public AH MB() {
            Start();
            return this;
        }

        public void NB() => Stop();
    }
}
