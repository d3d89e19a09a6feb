/*
 * Builds a WindowsDevice with a WindowsPlatform from the adapter's code, id, manufacturer and
 * model. Language is never set and stays null.
 */
using System;
using Lanrimex.Unity.Core.Adapters;

namespace Lanrimex.Unity.Core.Devices
{
    public class WindowsDevice : Device
    {
        public static Device Create(int ppi, Func<Device, bool> isSupported, Func<Device, IDeviceCapabilities> createCapabilities, IWP8DeviceAdapter adapter)
        {
            WindowsDevice device = new WindowsDevice();
            device.Characteristics = new CharacteristicsType(adapter);
            device.Code = adapter.GetCode();
            device.Id = adapter.GetId();
            device.Manufacturer = adapter.GetManufacturer();
            device.Model = adapter.GetModel();
            device.Platform = new WindowsPlatform();
            device.Ppi = ppi;
            device.Type = DeviceType.Unknown;
            // The two callbacks run last, Capabilities before Supported, so each sees all fields
            // already set, and isSupported also sees the new capabilities.
            device.Capabilities = createCapabilities(device);
            device.Supported = isSupported(device);
            return device;
        }
    }
}
