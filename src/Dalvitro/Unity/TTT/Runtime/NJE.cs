using System;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A button that indicates that the owner is about to lose the game.
    /// </summary>
    public sealed class NJE : MJE, IDisposable
    {
        /// <summary>
        /// Show and hide durations in seconds; show takes 0.5 and hide 0.4.
        /// </summary>
        private const float ShowTime = 0.5f;
        private const float HideTime = 0.4f;
        private readonly UBB _visibility;
        private readonly LL _button;
        private readonly Action _onClick;
        private bool _isShown;
        /// <summary>
        /// Initializes a new instance of the <see cref="NJE"/> class.
        /// </summary>
        /// <param name="parent">The parent object to the button.</param>
        /// <param name="material">The material of the button.</param>
        /// <param name="visibility">The visibility publisher of the button.</param>
        /// <param name="onClick">The action to invoke when the button is clicked.</param>
        private NJE(OD parent, Material material, UBB visibility, Action onClick)
        {
            _visibility = visibility;
            _onClick = onClick;
            _button = LL.XR(material, ER.JB, null, "ForfeitButton", new IG?(IG.MB(new IG(VHG.RB.JB, 0), MG.CB(new MG(10, 10)))), null, 2, parent, 1, MM.None, 1);
            ZH.JB(_button, OnClicked);
            // Starts hidden so the first show call has a visible transition.
            ZH.PB(_button, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
        }
        /// <summary>
        /// Creates a new instance of the <see cref="NJE"/> class.
        /// </summary>
        /// <param name="parent">The parent object to the button.</param>
        /// <param name="material">The material of the button.</param>
        /// <param name="visibility">The visibility publisher of the button.</param>
        /// <param name="onClick">The action to invoke when the button is clicked.</param>
        /// <returns>The created instance.</returns>
        public static MJE HB(OD parent, Material material, UBB visibility, Action onClick)
        {
            return new NJE(parent, material, visibility, onClick);
        }
        /// <inheritdoc />
        public void EB()
        {
            // Shows at once and subscribes to the visibility publisher immediately, unlike GB,
            // which subscribes after the tween.
            if (_isShown)
            {
                return;
            }
            _isShown = true;
            ZH.QB(_button, null, iTween.EaseType.linear, null, null, ShowTime, null, OG.BB(OG.BB(10f)), null, iTween.LoopType.none, null, null);
            _visibility.DB(OnClicked);
        }
        /// <inheritdoc />
        public void Dispose()
        {
            // Unsubscribes before disposing the button so the publisher cannot call back into a
            // disposed button.
            _visibility.BB(OnClicked);
            _button.Dispose();
        }
        /// <inheritdoc />
        public void FB()
        {
            if (!_isShown)
            {
                return;
            }
            // The flag is cleared before the hide tween so clicks during it do nothing.
            NJ.XB(_button, true);
            _visibility.CB(OnClicked);
            _isShown = false;
            ZH.PB(_button, null, iTween.EaseType.linear, HideTime, null, iTween.LoopType.none, null);
        }
        /// <inheritdoc />
        public void GB()
        {
            if (_isShown)
            {
                return;
            }
            _isShown = true;
            // Subscribing only after the show tween completes keeps clicks inactive while the
            // button is still moving in.
            ZH.QB(_button, null, iTween.EaseType.linear, true, null, ShowTime, null, OG.BB(OG.BB(10f)), null, iTween.LoopType.none, () => _visibility.DB(OnClicked), null);
        }
        private void OnClicked()
        {
            // Clicks reach the owner only while the button is shown.
            if (_isShown)
            {
                _onClick();
            }
        }
    }
}
