using System;
using Dalvitro.Unity.TTT.UI.Widgets;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    /// <summary>
    /// A trophy icon set to display when there are trophies to show on Play Games Services.
    /// </summary>
    public interface IGameServicesTrophiesWonIcon : IDisposable
    {
        #region Public methods

        /// <summary>
        /// Call Prepare with the parent and the click handler before animating.
        /// </summary>
        void AnimateIn();

        void AnimateOut();

        /// <summary>
        /// Attaches to the parent panel and registers the click action.
        /// </summary>
        void Prepare(Panel parent, Action onClick);

        #endregion
    }
}
