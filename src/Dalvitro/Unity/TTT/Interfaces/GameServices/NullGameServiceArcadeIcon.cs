/*
 * Arcade icon with no behaviour: every animation and Dispose call returns immediately.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    public class NullGameServiceArcadeIcon : IGameServiceArcadeIcon
    {
        #region Implementation of IDisposable
        public void Dispose()
        {
        }
        #endregion

        #region Implementation of IGameServiceArcadeIcon
        /// <summary>
        /// This is a field-like event, so added handlers are stored and kept referenced until
        /// removed, but nothing in this class raises it.
        /// </summary>
        public event Action Clicked;

        public void AnimateIn()
        {
        }

        public void AnimateOut()
        {
        }

        public void AnimateOutForEventDescription()
        {
        }

        public void AnimateOutForTutorial(float time)
        {
        }

        public void PrepareForInwardAnimation()
        {
        }
        #endregion
    }
}
