/*
 * Supplies SafeArea values, either a device default or one from screen size.
 */
namespace Lanrimex.Unity.Core
{
    public interface ISafeAreaFactory
    {
        SafeArea GetDefaultForDevice();

        SafeArea GetPaddingForAspectRatio(float screenWidth, float screenHeight);
    }
}
