using System;
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    /// <summary>
    /// Displays static list of instructions on how a game is played and scored.
    /// </summary>
    // ReSharper disable once UnusedMemberInSuper.Global
    public interface IHowToPlay: IView, ITrackableScreen
    {
        #region Public methods

        /// <summary>
        /// Animates the instructions away, then calls oc.
        /// </summary>
        void AnimateOut(Action oc);
        #endregion
    }
}
