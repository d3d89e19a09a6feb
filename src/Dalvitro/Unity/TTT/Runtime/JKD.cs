/*
 * Drives a back button. The constructor creates the WL button, hooks OnPressed to it and gets a BV
 * handler. RB and QB register and unregister OnPressed with that handler, and QB also hides the
 * button. OB shows it with a 0.4-second animation, and MB fades it to 0 and resets it. Presses
 * reach the current callback only once a show animation has finished. The flags keep shows and
 * hides from overlapping.
 */
using System;
using UnityEngine;
using EaseType = global::iTween.EaseType;
using LoopType = global::iTween.LoopType;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JKD : IDisposable
    {
        private readonly BV backHandler;

        private readonly WL button;

        private Action callback;

        private bool isReady;

        private bool isRegistered;

        private bool isAnimating;

        private bool isShown;

        /// <summary>
        /// The two static delegates are created once and reused. Because KB compares callbacks by
        /// equality, the no-op defaults are recognisable as the current callback.
        /// </summary>
        private static Action defaultCallback;

        private static Action releasedCallback;

        /// <summary>
        /// The callback starts as the no-op IgnorePress until NB sets a real action.
        /// </summary>
        public JKD(QD parent = null)
        {
            if (defaultCallback == null)
            {
                defaultCallback = IgnorePress;
            }
            callback = defaultCallback;
            Material material = WL.MR(VQ.UQ.NP.get_HD(), VQ.CP.get_BB());
            button = WL.RQ(material, DND.get_AB(), ZL.FB, "BackButton", UG.CB(new UG(0f, 10f)), null, 0.5f, parent, 1f, default(VM), 1f);
            JI.OB(button, null, EaseType.linear, null, null, LoopType.none, null);
            JI.KB(button, OnPressed);
            backHandler = OD.DB<BV>();
        }

        public void JB()
        {
            if (releasedCallback == null)
            {
                releasedCallback = IgnorePressAfterRelease;
            }
            callback = releasedCallback;
        }

        public void Dispose()
        {
            callback = null;
            JI.SB(button);
            SJ.AB(button);
            backHandler.BB(OnPressed);
            isShown = false;
        }

        public void KB(Action action)
        {
            // The callback is swapped for the released no-op only when action is the current
            // callback. An older action leaves the callback as it is.
            if (callback == action)
            {
                JB();
            }
        }

        public void LB(float firstDuration, float secondDuration, float value, float delay = 0f)
        {
            // This is a two-step dip. LB(0.1f, 0.3f, 0.5f) tweens to 0.5 over 0.1 seconds, then
            // back to 1 over 0.3 seconds after delay.
            XJ.EB(button, value, null, EaseType.linear, null, true, LoopType.none, null, firstDuration, null, () =>
            {
                XJ.EB(button, 1f, delay, EaseType.linear, null, true, LoopType.none, null, secondDuration, null, null);
            });
        }

        public void MB(Action onComplete = null)
        {
            MB(0.2f, onComplete);
        }

        public void MB(float delay, Action onComplete = null)
        {
            // While an animation runs or the button is already hidden, onComplete goes to HG.BB
            // and nothing animates.
            if (isAnimating || !isShown)
            {
                HG.BB(onComplete);
                return;
            }
            isAnimating = true;
            isShown = false;
            XJ.XB(button, true);
            // isReady is cleared as soon as the hide starts, so presses during the fade are
            // ignored.
            isReady = false;
            XJ.EB(button, 0f, delay, EaseType.linear, null, true, LoopType.none, null, 0.4f, null, () =>
            {
                // On completion the button is reset through JI.OB and XJ.VB at 1 before
                // isAnimating is cleared and onComplete runs.
                JI.OB(button, null, EaseType.linear, null, null, LoopType.none, null);
                XJ.VB(button, 1f, false);
                isAnimating = false;
                if (onComplete != null)
                {
                    onComplete();
                }
            });
        }

        public void NB(Action action)
        {
            callback = action;
        }

        public void OB()
        {
            OB(0f);
        }

        public void OB(float delay)
        {
            OB(delay, null);
        }

        public void OB(float delay, Action onComplete)
        {
            // This mirrors the guard in MB. Showing an already shown or animating button only
            // hands onComplete to HG.BB.
            if (isAnimating || isShown)
            {
                HG.BB(onComplete);
                return;
            }
            isAnimating = true;
            isShown = true;
            XJ.XB(button, true);
            JI.RB(button, delay, EaseType.linear, null, 0.4f, (float)VG.BB(VG.BB(20f)), null, LoopType.none, () =>
            {
                isAnimating = false;
                // Presses are accepted only from this point on, after the 0.4-second show has
                // finished.
                isReady = true;
                HG.BB(onComplete);
            });
        }

        private void OnPressed()
        {
            if (!isReady)
            {
                return;
            }
            CS.get_MB().AB().WB(0f);
            callback();
        }

        public void QB()
        {
            if (!isRegistered)
            {
                return;
            }
            isRegistered = false;
            backHandler.CB(OnPressed);
            // MB with no delay argument uses the default 0.2-second delay.
            MB();
        }

        public void RB()
        {
            if (isRegistered)
            {
                return;
            }
            isRegistered = true;
            backHandler.DB(OnPressed);
        }

        private static void IgnorePress()
        {
        }

        private static void IgnorePressAfterRelease()
        {
        }
    }
}
