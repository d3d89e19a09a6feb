using Lanrimex.Unity.Core.Devices;

namespace Dalvitro.Unity.TTT.Interfaces
{
    /// <summary>
    /// Provides device info.
    /// </summary>
    public interface IDeviceProvider
    {
        #region Public methods

        /// <summary>
        /// Returns device info.
        /// </summary>
        IDevice Get();
        #endregion

    }
}
