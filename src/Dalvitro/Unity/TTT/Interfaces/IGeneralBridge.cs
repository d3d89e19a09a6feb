/*
 * Platform calls that exit the app or show an unsupported notice for a file.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface IGeneralBridge
    {
        #region Public methods

        void ExitApp();

        void ShowUnsupported(string fileName);
        #endregion

    }
}
