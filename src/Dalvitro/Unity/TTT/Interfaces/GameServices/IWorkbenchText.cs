using System;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Interfaces.GameServices
{
    /// <summary>
    /// Adapts a native text prompt into an interactive text button for displaying
    /// on the main menu workbench.
    /// </summary>
    public interface IWorkbenchText : IDisposable
    {
        #region Events

        /// <summary>
        /// The user has tapped the text.
        /// </summary>
        Action OnClick { get; }

        #endregion

        #region Public methods

        /// <summary>
        /// Animate this instance into the workbench.
        /// </summary>
        void AnimateIn();

        /// <summary>
        /// Create a version of this instance to display on the workbench.
        /// </summary>
        void Create(IInstance parent);

        /// <summary>
        /// Switch off clickable look-and-feel.
        /// </summary>
        void Disable();

        /// <summary>
        /// Display this trackable.
        /// </summary>
        void Display();

        /// <summary>
        /// Switch on clickable look-and-feel.
        /// </summary>
        void Enable();

        /// <summary>
        /// Reset animations, button state etc.
        /// </summary>
        void Reset();

        #endregion
    }
}
