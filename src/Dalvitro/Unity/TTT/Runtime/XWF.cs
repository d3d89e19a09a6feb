using Lanrimex.Core;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Describes an <see cref="NDD"/> that supports the dialog close fade-out animation.
    /// </summary>
    public sealed class XWF : NDD {
        readonly bool hasMask;
        readonly MR mask;

        float fadeTarget;

        /// <summary>
        /// Sets the values used to fade out the old dialog as background to the new dialog.
        /// </summary>
        /// <param name="from">A float value that determines the start of the fade animation.</param>
        /// <param name="to">A float value that determines the end of the fade animation.</param>
        public void RCB(float from, float to) {
            // Without a mask the call is ignored, so fadeTarget keeps its previous value.
            if(!hasMask) {
                return;
            }

            fadeTarget = to;
            mask.TB = from;
        }
        /// <summary>
        /// Hides the current dialog but does not fade out the background color mask.
        /// <para>Call this to hide multiple dialogs in one go.</para>
        /// </summary>
        public override void DP() {
            // Hides the dialog immediately but only starts the mask's XB, leaving the background
            // mask for the caller to finish.
            base.DP();

            if(!hasMask) {
                return;
            }

            mask.XB();
        }
        /// <summary>
        /// Destroys the current dialog after a delay.
        /// </summary>
        /// <param name="delay">A delay to pass before destroying the dialog.</param>
        public void YU(float delay = 0f) {
            // Destruction is deferred through BJ, so the dialog stays alive for the full delay.
            BJ.AB(delay).BB(DestroyAfterDelay);
        }

        /// <summary>
        /// Starts this mask's XB, then sets the topmost mask to the stored fade target and runs its
        /// WB.
        /// </summary>
        void FadeToPrevious() {
            if(!hasMask) {
                return;
            }

            mask.XB();

            MR last = Dalvitro.Unity.TTT.Runtime.TR.MB.EE();
            last.TB = fadeTarget;
            last.WB(0f);
        }
        #region Disposal handlers
        protected override void ZM() {
            base.ZM();
            IJ.AB(mask);
        }
        #endregion
        /// <summary>
        /// Runs the base destruction first, then WB(0) on the mask if there is one.
        /// </summary>
        void DestroyAfterDelay() {
            base.YU();

            if(!hasMask) {
                return;
            }

            mask.WB(0f);
        }
    }
}
