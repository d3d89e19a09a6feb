using System;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    /// <summary>
    /// The Google Play Games Services binder (trophy room) button on the main menu scene.
    /// </summary>
    public interface IGameServiceBinderIcon : IDisposable
    {
        #region Events

        /// <summary>
        /// Raised when the player taps the binder icon.
        /// </summary>
        event Action Clicked;

        #endregion

        #region Public methods

        /// <summary>
        /// AnimateIn waits for delay. FadeOut is a separate way to hide the icon.
        /// </summary>
        void AnimateIn(float delay);

        void AnimateOut();

        void FadeOut();

        #endregion
    }
}
