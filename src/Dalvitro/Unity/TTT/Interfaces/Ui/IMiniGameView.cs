using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    /// <summary>
    /// A mini-game view, I.e. <see cref="UI_CareerEvent"/> and <see cref="UI_QuickGame"/>.
    /// </summary>
    // ReSharper disable once UnusedMemberInSuper.Global
    public interface IMiniGameView : System.IDisposable
    {
        #region Public methods

        /// <summary>
        /// Called to set up the mini-game view before it is used.
        /// </summary>
        void Prepare();
        #endregion
    }
}
