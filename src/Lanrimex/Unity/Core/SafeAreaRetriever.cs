/*
 * Asks its factory for a safe area, preferring the device default over the aspect-ratio padding,
 * and caches any non-null result for later GetPadding calls.
 */
using JetBrains.Annotations;

namespace Lanrimex.Unity.Core
{
    [PublicAPI]
    public class SafeAreaRetriever : ISafeAreaRetriever
    {
        private readonly ISafeAreaFactory safeAreaFactory;
        private SafeArea safeArea;

        public SafeAreaRetriever(ISafeAreaFactory safeAreaFactory)
        {
            this.safeAreaFactory = safeAreaFactory;
        }

        public virtual YRect GetPadding(int screenWidth, int screenHeight)
        {
            // Once an area is cached, it is returned whatever size is passed. While the factory
            // yields null, every call recalculates and returns an all-zero YRect.
            if (safeArea == null)
            {
                return CalculatePadding(screenWidth, screenHeight);
            }
            return safeArea.Rect;
        }

        [PublicAPI]
        protected YRect CalculatePadding(int screenWidth, int screenHeight)
        {
            safeArea = safeAreaFactory.GetDefaultForDevice() ?? safeAreaFactory.GetPaddingForAspectRatio(screenWidth, screenHeight);
            if (safeArea != null)
            {
                return safeArea.Rect;
            }
            return new YRect();
        }
    }
}
