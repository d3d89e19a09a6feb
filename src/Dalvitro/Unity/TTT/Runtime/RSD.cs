/*
 * Builds the device configuration by passing the screen dpi, a filter that accepts every
 * experiment, the Rules method and an LSD device to JGG.JD. Rules ignores its experiment argument
 * and chooses SGG.High only when Ram() exceeds 800 and LSD.MB() is at least 2048; otherwise it
 * chooses SGG.Low.
 */
using UnityEngine;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RSD : Unity.Runtime.NAB
    {
        private readonly LSD _device;

        public RSD()
        {
            this._device = new LSD();
        }

        private long Ram()
        {
            // Integer division by 1048576 (2^20); for example, 1,900,000,000 gives 1811.
            return this._device.OB() / 1048576;
        }

        private RGG Rules(EGG experiment)
        {
            var hasEnoughRam = this.Ram() > 800;
            var supportsLargeTextures = this._device.MB() >= 2048;
            var quality = hasEnoughRam && supportsLargeTextures
                ? SGG.High
                : SGG.Low;
            return new RZ(0, CDG.AB(UnityEngine.Screen.width, 1500, 1919), false, quality);
        }

        private static int GetDpi()
        {
            return (int)Screen.dpi;
        }

        private static bool IsAvailableExperiment(EGG experiment)
        {
            return true;
        }

        public CGG BB()
        {
            var dpi = RSD.GetDpi();
            var device = this._device;
            return JGG.JD(dpi, RSD.IsAvailableExperiment, this.Rules, device);
        }
    }
}
