using System;
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    /// <summary>
    /// The Google Play Games Services arcade button on the main menu scene.
    /// </summary>
    public interface IGameServiceArcadeIcon : IDisposable
    {
        #region Events

        /// <summary>
        /// Raised when the player taps the arcade icon.
        /// </summary>
        event Action Clicked;

        #endregion

        #region Public methods

        void AnimateIn();

        void AnimateOut();

        void AnimateOutForEventDescription();

        /// <summary>
        /// time sets how long the tutorial exit animation takes.
        /// </summary>
        void AnimateOutForTutorial(float time);

        /// <summary>
        /// Call this before AnimateIn so the icon starts from its offscreen state.
        /// </summary>
        void PrepareForInwardAnimation();

        #endregion
    }
}
