/*
 * Returns a YRect of padding for given integer screen width and height.
 */
namespace Lanrimex.Unity.Core
{
    public interface ISafeAreaRetriever
    {
        #region Public

        YRect GetPadding(int screenWidth, int screenHeight);

        #endregion
    }
}
