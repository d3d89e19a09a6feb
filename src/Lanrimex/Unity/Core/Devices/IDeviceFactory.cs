/*
 * Contract for building the current Device from a fallback ppi and two caller-supplied callbacks.
 */
using System;
using JetBrains.Annotations;

namespace Lanrimex.Unity.Core.Devices
{
    public interface IDeviceFactory
    {
        #region Public

        [PublicAPI]
        Device Create(int ppi, Func<Device, bool> isSupported, Func<Device, IDeviceCapabilities> createCapabilities);

        #endregion
    }
}
