/*
 * Builds a WP8Device from an adapter in the same way as the Android factory, except that no
 * language is read, so Language stays null.
 */
using System;
using Lanrimex.Unity.Core.Adapters;

namespace Lanrimex.Unity.Core.Devices
{
    public class WP8Device : Device
    {
        public static Device Create(int ppi, Func<Device, bool> isSupported, Func<Device, IDeviceCapabilities> createCapabilities, IWP8DeviceAdapter adapter)
        {
            WP8Device device = new WP8Device();
            device.Characteristics = new CharacteristicsType(adapter);
            device.Code = adapter.GetCode();
            device.Id = adapter.GetId();
            device.Manufacturer = adapter.GetManufacturer();
            device.Model = adapter.GetModel();
            device.Platform = new WP8Platform();
            device.Ppi = ppi;
            device.Type = DeviceType.Unknown;
            // Capabilities and then Supported are computed after every other field, because both
            // callbacks receive this partly built device. Type is always Unknown.
            device.Capabilities = createCapabilities(device);
            device.Supported = isSupported(device);
            return device;
        }
    }
}
