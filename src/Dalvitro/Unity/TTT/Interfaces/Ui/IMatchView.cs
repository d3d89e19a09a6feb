using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    /// <summary>
    /// An Scene Object visible in the match (such as guideline or stand)
    /// implementing this interface will be notified when a new game is starting. Such an object
    /// should react to this notification by restoring any settings that had been
    /// altered for game-specific effects on the previous match. 
    /// </summary>
    // ReSharper disable once UnusedMemberInSuper.Global
    public interface IMatchView : System.IDisposable
    {
        #region Public methods

        /// <summary>
        /// Restores the object's default settings before each new match.
        /// </summary>
        void Prepare();
        #endregion
    }
}
