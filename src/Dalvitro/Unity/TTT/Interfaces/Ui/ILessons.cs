using Dalvitro.Unity.TTT.Models;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    /// <summary>
    /// CpuAway lesson track, also used for tutorials.
    /// </summary>
    // ReSharper disable UnusedMemberInSuper.Global
    public interface ILessons : IView
    {
        #region Public methods

        /// <summary>
        /// Reset to introductory lesson in preparation for a new cycle of lessons.
        /// </summary>
        void Reset();

        /// <summary>
        /// If this screen has the next button, show it (default is escape route, button not shown).
        /// </summary>
        void DisplayContinue();

        #endregion
    }
    // ReSharper restore UnusedMemberInSuper.Global
}
