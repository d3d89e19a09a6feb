/*
 * Binder icon with no behaviour: the animations, the fade and Dispose all return immediately.
 */
using System;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    public class NullGameServiceBinderIcon : IGameServiceBinderIcon
    {
        #region Implementation of IDisposable
        public void Dispose()
        {
        }
        #endregion

        #region Implementation of IGameServiceBinderIcon
        /// <summary>
        /// The custom accessors discard handlers, so subscribing keeps no reference to the
        /// subscriber and needs no matching unsubscribe.
        /// </summary>
        public event Action Clicked
        {
            add { }
            remove { }
        }

        public void AnimateIn(float delay)
        {
        }

        public void AnimateOut()
        {
        }

        public void FadeOut()
        {
        }
        #endregion
    }
}
