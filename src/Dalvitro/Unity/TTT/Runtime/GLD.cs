/*
 * Wraps a single back button with show and hide animations and a replaceable click action. OB
 * shows and MB hides. Each ignores the request while an animation runs or when the button is
 * already in the target state, and hands onComplete to HG.BB instead. Clicks reach OnTriggered,
 * which runs the current action only after a show has finished and before the next hide starts. RB
 * and QB attach and detach OnTriggered on helpModel.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class GLD : IDisposable
    {
        #region Fields

        private readonly KV helpModel;

        private readonly YL helpButton;

        /// <summary>
        /// Starts as an empty delegate and JB restores that, so OnTriggered calls it without a null
        /// check.
        /// </summary>
        private Action action;

        /// <summary>
        /// Set true only when a show animation completes, and false when a hide starts.
        /// </summary>
        private bool isClickable;

        /// <summary>
        /// Guards RB and QB so OnTriggered is passed to helpModel at most once per attach.
        /// </summary>
        private bool isListening;

        private bool isAnimating;

        /// <summary>
        /// Flips at the start of an animation, not at its end, so a second OB during a running show
        /// is ignored.
        /// </summary>
        private bool isVisible;

        #endregion

        #region Constructors

        public GLD(QD parent = null)
        {
            this.action = () => { };

            Material material = YL.GS((Texture)XQ.WQ.FP.HD, XQ.BP.BB);
            this.helpButton = YL.LR(
                material,
                BOD.AB,
                BM.FB,
                "BackButton",
                UG.CB(new UG(0f, 10f)),
                default(bool?),
                0.5f,
                parent,
                1f,
                default(YM),
                1f);

            JI.OB(this.helpButton, default(float?), global::iTween.EaseType.linear, default(float?), null, global::iTween.LoopType.none, null);
            // OnTriggered is registered on the button here and, while listening, on helpModel, so
            // both paths share the isClickable check.
            JI.KB(this.helpButton, this.OnTriggered);
            this.helpModel = OD.DB<KV>();
        }

        #endregion

        #region Methods: IDisposable Members

        public void Dispose()
        {
            this.action = null;
            JI.SB(this.helpButton);
            UJ.AB(this.helpButton);
            this.helpModel.BB(this.OnTriggered);
            this.isVisible = false;
        }

        #endregion

        #region Methods

        public void JB()
        {
            this.action = () => { };
        }

        /// <summary>
        /// Clears the action only if it is still the delegate this caller set, so a caller cannot
        /// clear an action someone else set since.
        /// </summary>
        public void KB(Action onAction)
        {
            if (this.action == onAction)
            {
                this.JB();
            }
        }

        /// <summary>
        /// Passes alpha and duration to ZJ.EB, and its completion starts a second ZJ.EB toward 1.
        /// Example: LB(0.3f, 0.5f, 0.2f, 1f) goes to 0.2 over 0.3, waits 1, then returns to 1 over
        /// 0.5.
        /// </summary>
        public void LB(float duration, float returnDuration, float alpha, float returnDelay = 0f)
        {
            ZJ.EB(
                this.helpButton,
                alpha,
                default(float?),
                global::iTween.EaseType.linear,
                default(float?),
                true,
                global::iTween.LoopType.none,
                null,
                duration,
                null,
                () => ZJ.EB(
                    this.helpButton,
                    1f,
                    returnDelay,
                    global::iTween.EaseType.linear,
                    default(float?),
                    true,
                    global::iTween.LoopType.none,
                    null,
                    returnDuration,
                    null,
                    null));
        }

        public void MB(Action onComplete = null)
        {
            this.MB(0.2f, onComplete);
        }

        public void MB(float delay, Action onComplete = null)
        {
            if (this.isAnimating || !this.isVisible)
            {
                HG.BB(onComplete);
                return;
            }

            this.isAnimating = true;
            this.isVisible = false;
            ZJ.XB(this.helpButton, true);
            // Clickable drops before the 0.4 hide begins, so clicks during the hide are ignored.
            this.isClickable = false;

            ZJ.EB(
                this.helpButton,
                0f,
                delay,
                global::iTween.EaseType.linear,
                default(float?),
                true,
                global::iTween.LoopType.none,
                null,
                0.4f,
                null,
                () =>
                    {
                        // Reapplies the same JI.OB call the constructor makes, then ZJ.VB with 1.
                        JI.OB(this.helpButton, default(float?), global::iTween.EaseType.linear, default(float?), null, global::iTween.LoopType.none, null);
                        ZJ.VB(this.helpButton, 1f, false);
                        this.isAnimating = false;
                        if (onComplete != null)
                        {
                            onComplete();
                        }
                    });
        }

        public void NB(Action newAction)
        {
            this.action = newAction;
        }

        public void OB()
        {
            this.OB(0f);
        }

        public void OB(float delay)
        {
            this.OB(delay, null);
        }

        /// <summary>
        /// Uses the same guard as MB, tested against the visible state; only the completion of the
        /// 0.4 animation makes the button clickable.
        /// </summary>
        public void OB(float delay, Action onComplete)
        {
            if (this.isAnimating || this.isVisible)
            {
                HG.BB(onComplete);
                return;
            }

            this.isAnimating = true;
            this.isVisible = true;
            ZJ.XB(this.helpButton, true);

            JI.RB(
                this.helpButton,
                delay,
                global::iTween.EaseType.linear,
                default(bool?),
                0.4f,
                (float)VG.BB(VG.BB(20f)),
                null,
                global::iTween.LoopType.none,
                () =>
                    {
                        this.isAnimating = false;
                        this.isClickable = true;
                        HG.BB(onComplete);
                    });
        }

        private void OnTriggered()
        {
            if (!this.isClickable)
            {
                return;
            }

            ES.MB.AB().WB(0f);
            this.action();
        }

        /// <summary>
        /// Does nothing unless listening; otherwise it detaches from helpModel and starts a hide
        /// with the default 0.2 delay.
        /// </summary>
        public void QB()
        {
            if (!this.isListening)
            {
                return;
            }

            this.isListening = false;
            this.helpModel.CB(this.OnTriggered);
            this.MB(null);
        }

        public void RB()
        {
            if (this.isListening)
            {
                return;
            }

            this.isListening = true;
            this.helpModel.DB(this.OnTriggered);
        }

        #endregion
    }
}
