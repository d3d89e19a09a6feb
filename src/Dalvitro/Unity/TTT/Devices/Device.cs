using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces;
using Lanrimex.Unity.Core.Devices;

namespace Dalvitro.Unity.TTT.Devices
{
    /// <summary>
    /// Defines the scriptable interface to a device.
    /// </summary>
    public static class Device
    {
        /// <summary>
        /// Gets a reference to the current device instance.
        /// </summary>
        /// <value>The current device instance.</value>
        public static IDevice Current
        {
            get
            {
                // The device is resolved once and then cached for the life of the process.
                if (current != null)
                    return current;

                // This needs SL to be initialised first, or there is no device provider to
                // resolve.
                var provider = SL.Get<IDeviceProvider>();

                return current = provider.Get();
            }
        }

        static IDevice current;
    }
}
