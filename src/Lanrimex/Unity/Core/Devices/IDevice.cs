/*
 * Read-only view of a detected device: adapter-supplied identity strings, pixel density, hardware
 * type, platform marker, support flag and derived capabilities.
 */
namespace Lanrimex.Unity.Core.Devices
{
    public interface IDevice
    {
        IDeviceCapabilities Capabilities { get; }
        Device.CharacteristicsType Characteristics { get; }
        string Code { get; }
        float DiaganolScreen { get; }
        string Id { get; }
        string Language { get; }
        string Manufacturer { get; }
        string Model { get; }
        Platform Platform { get; }
        int Ppi { get; }
        bool Supported { get; }
        DeviceType Type { get; }
    }
}
