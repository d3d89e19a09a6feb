using System;
using System.Collections;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Represents a device reconnection screen.
    /// </summary>
    public sealed class VKE
    {
        private readonly string _title;
        private bool _isHidden;
        private YHC _titleLabel;
        /// <summary>
        /// Initializes a new instance of the <see cref="VKE"/> class.
        /// </summary>
        /// <param name="title">The text of the title.</param>
        public VKE(string title)
        {
            _title = title;
        }
        /// <summary>
        /// Creates the title.
        /// </summary>
        /// <param name="text">The text of the title.</param>
        /// <returns>The created instance.</returns>
        private static YHC CreateTitle(string text)
        {
            var title = YHC.XR("Title", text, XGC.QB, null, NG.BB(NG.BB(132f)), null, null,
                null, 3.0f + YHC.JU(0.1f), null, null, null,
                NG.BB(NG.BB(920f)), null, GHC.Headline, XHC.Center, ZHC.Top, null, null, null, NG.BB(NG.BB(4f)), null,
                null, null, null, null, null, false);
            // The title starts 1.5 units of VHG.SB over and moves to half of it when shown.
            title.LM = VHG.SB * 1.5f;
            title.MM = (float)GG.BB(GG.BB(150f));
            return title;
        }
        /// <summary>
        /// Displays the screen.
        /// </summary>
        /// <param name="onComplete">
        /// The action to invoke after the transition of the screen is complete.
        /// </param>
        public void EB(Action onComplete)
        {
            // The transition waits 1.2 seconds before completing and calling onComplete.
            KC.EB(ShowTransition).HB(1.2f).GB(onComplete).FB(null);
        }
        /// <summary>
        /// Hides the screen.
        /// </summary>
        public void FB()
        {
            // Hiding runs once; the title label is released only on the first call.
            if (_isHidden)
            {
                return;
            }
            _isHidden = true;
            IJ.AB(_titleLabel);
        }
        /// <summary>
        /// Prepares the components used to display the screen.
        /// </summary>
        public void GB()
        {
            _titleLabel = CreateTitle(_title);
        }
        private void ShowTransition()
        {
            var camera = FOD.BOD.EB;
            NJ.JB(FOD.BOD.HB, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(0, 4.27f, 4f), 0.5f, null, null, null, null,
                iTween.LoopType.none, null, null);
            NJ.JB(camera, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(0, 4.57f, -6.02f), 0.5f, null, null, null, null,
                iTween.LoopType.none, null, null);
            ZH.QB(_titleLabel, 0.3f, iTween.EaseType.easeOutQuad, null, null, 0.4f, VHG.SB / 2f, null, null, iTween.LoopType.none, null, null);
            ZHD.XC.ZC(0.5f, 0.2f);
        }
        /// <summary>
        /// Gets the enumerator for the out transition.
        /// </summary>
        /// <returns>The created instance.</returns>
        public IEnumerator IB()
        {
            // The label is captured before the wait so the enumerator keeps working on the same
            // label.
            var titleLabel = _titleLabel;
            ZH.QB(titleLabel, null, iTween.EaseType.easeInQuad, null, null, 0.5f, VHG.SB * -0.5f, null, null, iTween.LoopType.none, null, null);
            // Waits for the 0.5 s slide out before the next screen effect starts.
            yield return new WaitForSeconds(0.5f);
            ZHD.XC.ZC(2.0f, 1.0f);
        }
    }
}
