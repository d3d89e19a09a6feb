/*
 * Describes the Android device: Get reads the screen DPI and hands AndroidDevice.Create the
 * DeviceAdapter along with two callbacks. One callback accepts every device; the other derives
 * capabilities from system memory, maximum texture size and screen width.
 */
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;
using Lanrimex.Unity.Core.Adapters;
using Lanrimex.Unity.Core.Devices;
using Dalvitro.Unity.TTT.Services.Adverts;
using Dalvitro.Unity.TTT.Devices;
using Dalvitro.Unity.TTT.Data;
using Lanrimex.Core.Extensions;
using Device = Lanrimex.Unity.Core.Devices.Device;

namespace Dalvitro.Unity.TTT.Android
{
    public class DeviceProvider : IDeviceProvider
    {
        private readonly DeviceAdapter adapter;

        public DeviceProvider()
        {
            adapter = new DeviceAdapter();
        }

        private long GetTotalSystemMemory()
        {
            // Integer division by 1024 twice, dropping any remainder; for example 2147483648 gives
            // 2048.
            return adapter.GetTotalSystemMemory() / 1024 / 1024;
        }

        private IDeviceCapabilities GetDeviceCapabilities(Device device)
        {
            var ram = GetTotalSystemMemory() > 800;
            var texSize = adapter.GetMaxTextureSize() >= 2048;
            // HIGH needs both more than 800 after scaling and a max texture size of at least 2048.
            // Otherwise LOW.
            var qual = ram && texSize ? GraphicQualities.HIGH : GraphicQualities.LOW;
            // The second argument is true only when the screen width lies in the 1500 to 1919
            // range that Between checks.
            return new DeviceCapabilities(0, Screen.width.Between(1500, 1919), false, qual);
        }

        private static int GetDpi()
        {
            // The cast drops any fractional part of the DPI.
            return (int)Screen.dpi;
        }

        private static bool IsSupported(Device device)
        {
            return true;
        }

        public IDevice Get()
        {
            var dpi = GetDpi();
            IAndroidDeviceAdapter tmpAdapter = adapter;
            return AndroidDevice.Create(dpi, IsSupported, GetDeviceCapabilities, tmpAdapter);
        }
    }
}
