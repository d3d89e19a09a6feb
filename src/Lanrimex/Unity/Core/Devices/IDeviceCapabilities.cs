/*
 * Per-device rendering settings, with a quality scale ordered from LOW, the zero default, to
 * ULTRA.
 */
namespace Lanrimex.Unity.Core.Devices
{
    public enum GraphicQualities
    {
        LOW,
        HIGH,
        ULTRA
    }

    public interface IDeviceCapabilities
    {
        int AntiAliasingLevel { get; }
        bool DownScalesGuiGraphics { get; }
        bool ForceAnisotropicFiltering { get; }
        GraphicQualities GraphicQuality { get; }
    }
}
