/*
 * Provides screen overlays that can be faded and then released through the ELD interface. FLD
 * wraps a TL: CB calls TM with the given delay and duration, and Dispose calls WM. GLD wraps a WL:
 * DB tweens it to a chosen value, and CB tweens it to 0 and runs Dispose when the tween completes.
 * AB returns what BB builds from delay, duration, amount, offset and the two callbacks.
 */
using System;
using EaseType = global::iTween.EaseType;
using LoopType = global::iTween.LoopType;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static partial class HLD
    {
        public interface ELD : IDisposable
        {
            void CB(float delay = 0f, float duration = 0.4f);
        }

        public sealed class FLD : ELD
        {
            private readonly TL transition;

            public FLD(TL tl)
            {
                transition = tl;
            }

            public void Dispose()
            {
                transition.WM();
            }

            public void CB(float delay = 0f, float duration = 0.4f) {
                // The third argument to TM is fixed at 1.
                transition.TM(delay, duration, 1f);
            }
        }

        public sealed class GLD : ELD
        {
            private WL overlay;

            public GLD(WL wl)
            {
                overlay = wl;
            }

            public void Dispose()
            {
                // Dispose sets overlay to null at its end, so a second call, or a call after the
                // WL stops being RL, returns here.
                if (overlay == null || !overlay.RL)
                {
                    return;
                }
                XJ.XB(overlay, true);
                // The texture is read through the material, so it is handed over before the
                // material itself.
                GD.BB(overlay.SQ.mainTexture);
                GD.BB(overlay.SQ);
                SJ.AB(overlay);
                overlay = null;
            }

            public void DB(float value, float delay = 0f, float duration = 0.4f)
            {
                if (overlay == null || !overlay.RL)
                {
                    return;
                }
                // The overlay tweens linearly to value after delay over duration, with no loop and
                // no completion callback.
                XJ.EB(overlay, value, delay, EaseType.linear, null, true, LoopType.none, null, duration, null, null);
            }

            public void CB(float delay = 0f, float duration = 0.4f)
            {
                if (overlay == null || !overlay.RL)
                {
                    return;
                }
                // Dispose is the completion callback, so fading out also releases the overlay.
                XJ.EB(overlay, 0f, delay, EaseType.linear, null, true, LoopType.none, null, duration, null, Dispose);
            }
        }

        public static ELD AB(float delay = 0f, float duration = 0.4f, float amount = 0.6f, TL tl = null, float offset = 0f, Action onStart = null, Action onComplete = null)
        {
            return BB(delay, duration, amount, offset, onStart, onComplete);
        }
    }
}
