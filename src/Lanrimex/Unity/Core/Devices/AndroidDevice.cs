/*
 * Builds an Android Device from the adapter's values, a given pixel density and two caller
 * callbacks that decide the device's capabilities and whether it is supported.
 */
using System;
using Lanrimex.Unity.Core.Adapters;

namespace Lanrimex.Unity.Core.Devices
{
    public class AndroidDevice : Device
    {
        public static Device Create(int ppi, Func<Device, bool> isSupported, Func<Device, IDeviceCapabilities> createCapabilities, IAndroidDeviceAdapter adapter)
        {
            AndroidDevice device = new AndroidDevice();
            device.Characteristics = new CharacteristicsType(adapter);
            device.Code = adapter.GetCode();
            device.Id = adapter.GetId();
            device.Language = adapter.GetLanguage();
            device.Manufacturer = adapter.GetManufacturer();
            device.Model = adapter.GetModel();
            device.Platform = new AndroidPlatform();
            device.Ppi = ppi;
            device.Type = DeviceType.Unknown;
            // Type is always Unknown here. Capabilities and then Supported are computed last, so
            // both callbacks can read every field set above, and isSupported also sees
            // Capabilities.
            device.Capabilities = createCapabilities(device);
            device.Supported = isSupported(device);
            return device;
        }
    }
}
