/*
 * Fades a level from 1 to 0 over a given time, advancing its own clock by Unity's frame delta each
 * time the level is read rather than from an update method.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System.Diagnostics.CodeAnalysis;
    using Lanrimex.Core;
    using UnityEngine;
    using Lanrimex.Unity.Core;
    using Time = UnityEngine.Time;

    /// <summary>
    /// Tracks a one-shot linear fade from 1 to 0. It does nothing until Start starts it and cannot be
    /// restarted afterwards.
    /// </summary>
    public sealed class Fader
    {
        private float _TimeSinceStart;
        private bool _IsFading;
        private float _FadeTime;
        private bool _HasFinishedFading;

        [SuppressMessage("Microsoft.StyleCop.CSharp.OrderingRules", "SA1204:StaticElementsMustAppearBeforeInstanceElements", Justification = "Reviewed. Suppression is OK here.")]
        public Fader()
        {
        }

        public bool Complete
        {
            get
            {
                return _HasFinishedFading;
            }

            private set
            {
                _HasFinishedFading = value;
            }
        }

        public float Level
        {
            get
            {
                // Before Start, reads do not advance the clock, so time spent waiting does not
                // count toward the fade.
                if (_IsFading == false)
                {
                    return 1.0f;
                }

                if (Complete)
                {
                    return 0.0f;
                }

                // Every read that gets this far adds Time.deltaTime, so two reads in one frame
                // advance the fade twice. Example: fadeTime 2 with 0.5 s frames, read once per
                // frame, gives 0.75, 0.5 and 0.25, then 0 with Complete set on the fourth read.
                _TimeSinceStart += Time.deltaTime;

                float normalizedTime = _TimeSinceStart / _FadeTime;
                // With fadeTime 0 and a positive delta, the division gives infinity, which passes
                // this test, so the first read completes the fade.
                if (normalizedTime >= 1.0f)
                {
                    Complete = true;
                    return 0.0f;
                }

                return 1.0f - normalizedTime;
            }
        }

        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1108:BlockStatementsMustNotContainEmbeddedComments", Justification = "Reviewed. Suppression is OK here.")]
        public void Start(float fadeTime)
        {
            // A fadeTime passed to any later call is ignored, so the first call's duration stands.
            if (_IsFading)
            {
                return;
            }

            _IsFading = true;
            _FadeTime = fadeTime;
            _TimeSinceStart = 0.0f;
            Complete = false;
        }
    }
}
