/*
 * iOS device families, where Unknown is zero and the others count up from one.
 */
namespace Dalvitro.Unity.Widgets
{
    public enum iOsDeviceType
    {
        Unknown = 0,
        iPad,
        iPhone,
        iPod
    }
}
