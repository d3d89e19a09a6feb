/*
 * A button-like element that raises PQ while the pointer is marked as over it. VV and WV set that
 * mark and pass OnIdle to cameraModel.DB, WV only after its JI.QB animation completes; NM passes
 * OnIdle to CB and clears the mark. OnIdle raises the event only while the mark is set.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class YKD : YL, XKD
    {
        #region Fields

        private readonly KV cameraModel;
        private bool isMouseOver;
        private Action mouseOver;

        #endregion

        #region Methods: XKD Members

        public event Action PQ
        {
            add { this.mouseOver += value; }
            remove { this.mouseOver -= value; }
        }

        public void VV()
        {
            this.isMouseOver = true;
            this.AM = (float)WG.BB(WG.BB(10f));
            this.cameraModel.DB(this.OnIdle);
        }

        /// <summary>
        /// Returns this instance so the call can be chained.
        /// </summary>
        public override QD NM()
        {
            ZJ.XB(this, true);
            this.cameraModel.CB(this.OnIdle);
            this.isMouseOver = false;
            JI.PB(this, default(float?), global::iTween.EaseType.linear, 0.5f, null, global::iTween.LoopType.none, null);
            return this;
        }

        public void WV()
        {
            this.isMouseOver = true;

            JI.QB(
                this,
                default(float?),
                global::iTween.EaseType.linear,
                true,
                default(Vector2?),
                0.5f,
                default(float?),
                WG.BB(WG.BB(10f)),
                null,
                global::iTween.LoopType.none,
                this.OnIdleAfterShow,
                null);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Removes OnIdle from both cameraModel and BD.AD.CC after base.RM runs.
        /// </summary>
        protected override void RM()
        {
            base.RM();
            this.cameraModel.BB(this.OnIdle);
            BD.AD.CC -= this.OnIdle;
        }

        /// <summary>
        /// Skips the idle handler while OD.DB&lt;TV&gt;().RB is true.
        /// </summary>
        private void OnCameraModelChanged()
        {
            if (OD.DB<TV>().RB)
            {
                return;
            }

            this.OnIdle();
        }

        private void OnIdle()
        {
            if (!this.isMouseOver)
            {
                return;
            }

            this.mouseOver();
        }

        private void OnIdleAfterShow()
        {
            this.cameraModel.DB(this.OnIdle);
        }

        #endregion
    }
}
