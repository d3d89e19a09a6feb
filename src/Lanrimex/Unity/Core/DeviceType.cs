/*
 * Classifies the kind of hardware; Unknown is the zero default.
 */
namespace Lanrimex.Unity.Core
{
    public enum DeviceType
    {
        Unknown,
        Phone,
        Tablet,
        MusicPlayer,
    }
}
