/*
 * Sets up the GUI overlay through a single Initialise call.
 */
namespace Dalvitro.Unity.TTT.Interfaces
{
    public interface IGuiOverlayController
    {
        #region Public methods

        void Initialise();
        #endregion

    }
}
