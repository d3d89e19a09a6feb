/*
 * A Platform subtype with no members, set as a WindowsDevice's Platform.
 */
namespace Lanrimex.Unity.Core.Devices
{
    public class WindowsPlatform : Platform
    {
    }
}
