/*
 * Global screen metrics. Initialise records the device resolution, sorts its aspect ratio into a
 * known bucket and picks a fixed design resolution for that bucket. It then derives the usable
 * design-space rectangle after safe-area padding. Every property stays at its default until
 * Initialise runs, and a later call overwrites them all.
 */
using JetBrains.Annotations;
using Lanrimex.Core.Extensions;

namespace Lanrimex.Unity.Core
{
    [PublicAPI]
    public static class YScreen
    {
        [PublicAPI]
        public static void Initialise(int screenWidth, int screenHeight, bool forceHi, ISafeAreaRetriever safeAreaRetriever)
        {
            DWidth = screenWidth;
            DHeight = screenHeight;

            // Order matters: CalculateSize reads aspectRatio and DWidth, and both
            // CalculateUsableSize and D2TRatio read the width and height it sets.
            CalculateAspectRatio(screenWidth, screenHeight);
            CalculateSize(forceHi);
            CalculateUsableSize(screenWidth, screenHeight, safeAreaRetriever);

            // Design units per device pixel horizontally: 1920x1080 maps to a width of 2272, so
            // the ratio is 2272/1920 ≈ 1.183.
            D2TRatio = (float) width/DWidth;
        }

        private static void CalculateSize(bool forceHi)
        {
            // High resolution is used when forced, or when the device is at least 1920 pixels
            // wide.
            bool isHi = forceHi || DWidth >= 1920;
            switch (aspectRatio)
            {
                case AspectRatio._3to2:
                    width = isHi ? 1920 : 960;
                    height = isHi ? 1280 : 640;
                    break;
                case AspectRatio._4to3:
                    width = isHi ? 2048 : 1024;
                    height = isHi ? 1536 : 768;
                    break;
                case AspectRatio._16to9:
                    width = isHi ? 2272 : 1136;
                    height = isHi ? 1278 : 639;
                    break;
                case AspectRatio._43to3:
                    // This bucket has a single size, whatever isHi is.
                    width = 2388;
                    height = 1668;
                    break;
                default: // We only work with landscape
                    // Every bucket without its own case lands here, such as 18:9. Wider screens
                    // fix the height and scale the width: 2160x1080 with isHi gives height 1280
                    // and width 1280/1080*2160 = 2560. Otherwise the width is fixed and the height
                    // is scaled.
                    float r = (float) DWidth/DHeight;
                    if (r > 1.5f)
                    {
                        height = isHi ? 1280 : 640;
                        width = (int) (((float) height/DHeight)*DWidth);
                    }
                    else
                    {
                        width = isHi ? 1920 : 960;
                        height = (int) (((float) width/DWidth)*DHeight);
                    }
                    break;
            }
        }

        private static void CalculateAspectRatio(int screenWidth, int screenHeight)
        {
            // The checks run in order and the first match wins, so a ratio close to two buckets
            // takes the earlier one. 1920x1080 gives 1.778 and lands in the 16:9 bucket.
            float given = (float) screenWidth/screenHeight;
            if (given.RoughlyEquals(1.5f, 2))
            {
                aspectRatio = AspectRatio._3to2;
            }
            else if (given.RoughlyEquals(43f/30, 2)) // 4.3:3
            {
                aspectRatio = AspectRatio._43to3;
            }
            else if (given.RoughlyEquals(4f/3, 2))
            {
                aspectRatio = AspectRatio._4to3;
            }
            else if (given.RoughlyEquals(16f/9, 2))
            {
                aspectRatio = AspectRatio._16to9;
            }
            else if (given.RoughlyEquals(5f/3, 2))
            {
                aspectRatio = AspectRatio._15to9;
            }
            else if (given.RoughlyEquals(2f, 2))
            {
                aspectRatio = AspectRatio._18to9;
            }
            else if (given.RoughlyEquals(37f/18, 2))
            {
                aspectRatio = AspectRatio._185to9;
            }
            else if (given.RoughlyEquals(39f/18, 2))
            {
                aspectRatio = AspectRatio._195to9;
            }
            else if (given.RoughlyEquals(1.6f, 2))
            {
                aspectRatio = AspectRatio._16to10;
            }
            else
            {
                aspectRatio = AspectRatio.unknown;
            }
        }

        private static void CalculateUsableSize(int screenWidth, int screenHeight, ISafeAreaRetriever safeAreaRetriever)
        {
            // Padding is in device pixels and is scaled into design units before being subtracted.
            YRect padding = safeAreaRetriever.GetPadding(screenWidth, screenHeight);
            // With 2272 design units over a 1920-pixel screen the scale is about 1.183, so 16
            // pixels of side padding become about 18.9 units.
            float scale = (float) width/screenWidth;
            Usable = new YRect(
                padding.Left*scale,
                padding.Top*scale,
                width - padding.Right*scale,
                height - padding.Bottom*scale
                );
        }

        public static float D2TRatio { get; private set; }
        public static AspectRatio aspectRatio { get; private set; }
        public static int DHeight { get; private set; }
        public static int DWidth { get; private set; }
        public static int height { get; private set; }

        [PublicAPI]
        public static float RightSafeArea
        {
            // This equals the right padding in design units, since Usable.Right is the width minus
            // the scaled right inset.
            get { return width - Usable.Right; }
        }

        public static YRect Usable { get; private set; }
        public static int width { get; private set; }
    }
}
