using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// A singular prior initialisation step.
    /// </summary>
    // ReSharper disable UnusedMemberInSuper.Global
    public interface IStartupHandler
    {
        #region Public methods

        /// <summary>
        /// The startup and resume steps each return a boolean result.
        /// </summary>
        bool OnResume();

        bool OnStartup();
        #endregion
    }
    // ReSharper restore UnusedMemberInSuper.Global
}
