/*
 * Works out screen metrics from the device size, a notch flag and a safe-area provider each time
 * Initialise is called. It stores the raw size and sorts the width-to-height ratio into a
 * ScreenAspectRatio bucket. It then picks a reference resolution for that bucket, converts the
 * provider's padding into a rect in reference units, and sets Scale to reference width over device
 * width. Only Initialise and its private helpers write the values, through private setters.
 */
using JetBrains.Annotations;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Static screen metrics; every property stays at its default until Initialise has run.
    /// </summary>
    [UsedImplicitly]
    public static class ScreenMetrics
    {
        private static float scale;
        private static ScreenAspectRatio aspectRatio;
        private static int height;
        private static int width;
        private static int referenceHeight;
        /// <summary>
        /// Holds edges in reference units, not device pixels.
        /// </summary>
        private static EdgeRect safeArea;
        private static int referenceWidth;

        /// <summary>
        /// Initialise must run before reading any property, and again whenever the screen size changes.
        /// </summary>
        [UsedImplicitly]
        public static void Initialise(int screenWidth, int screenHeight, bool hasNotch, ISafeAreaProvider provider)
        {
            // These are stored first because CalculateReferenceSize reads Width and Height through
            // the properties, not from parameters.
            Width = screenWidth;
            Height = screenHeight;

            // Order matters: the reference size depends on the detected ratio in AspectRatio, and the safe
            // area depends on the reference size.
            DetectAspectRatio(screenWidth, screenHeight);
            CalculateReferenceSize(hasNotch);
            // The provider is called unconditionally, so a null provider makes Initialise throw
            // here.
            CalculateSafeArea(screenWidth, screenHeight, provider);

            // For a DB screen 1136 pixels wide without a notch, ReferenceWidth is 1136, so Scale
            // is 1.0. On a 2272-wide notched DB screen it is also 1.0, because alt doubles the
            // reference width.
            Scale = (float) ReferenceWidth / Width;
        }

        private static void CalculateReferenceSize(bool hasNotch)
        {
            // alt selects the doubled reference sizes. It is true for notched screens and for any
            // screen at least 1920 pixels wide.
            var alt = hasNotch || Width >= 1920;

            // BB, CB and DB get fixed reference sizes. Every other bucket, AB included, pins one
            // side and derives the other from the device ratio.
            switch (AspectRatio)
            {
                case ScreenAspectRatio.BB:
                    ReferenceWidth = alt ? 1920 : 960;
                    ReferenceHeight = alt ? 1280 : 640;
                    break;
                case ScreenAspectRatio.CB:
                    ReferenceWidth = alt ? 2048 : 1024;
                    ReferenceHeight = alt ? 1536 : 768;
                    break;
                case ScreenAspectRatio.DB:
                    ReferenceWidth = alt ? 2272 : 1136;
                    ReferenceHeight = alt ? 1278 : 639;
                    break;
                default:
                    var ratio = (float) Width / Height;

                    // Screens wider than 3:2 pin the reference height and scale the width. For
                    // example, a 2340x1080 screen has alt true, so ReferenceHeight is 1280 and
                    // ReferenceWidth is (int)(1280 / 1080 * 2340) = 2773.
                    if (ratio > 1.5f)
                    {
                        ReferenceHeight = alt ? 1280 : 640;

                        var ar = (float) ReferenceHeight / Height;
                        // The int cast truncates, so the result can be up to one unit below the
                        // exact scaled width.
                        ReferenceWidth = (int) (ar * Width);
                    }
                    else
                    {
                        // Ratios up to 3:2 pin the width instead. A 1200x1000 screen without a
                        // notch gets 960, ar is 0.8, and ReferenceHeight is 800.
                        ReferenceWidth = alt ? 1920 : 960;

                        var ar = (float) ReferenceWidth / Width;
                        ReferenceHeight = (int) (ar * Height);
                    }
                    break;
            }
        }

        /// <summary>
        /// Checks run in order and the first match within two digits wins, so 1.6 is only reached
        /// when none of the earlier ratios match; any other ratio falls back to ScreenAspectRatio.AB.
        /// </summary>
        private static void DetectAspectRatio(int width, int height)
        {
            // The float cast keeps the fraction that integer division would drop. All target
            // ratios are landscape, from 4:3 upward.
            var ar = width / (float) height;

            if (NumberExtensions.RoughlyEquals(ar, 3f / 2f, 2))
            {
                AspectRatio = ScreenAspectRatio.BB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 4f / 3f, 2))
            {
                AspectRatio = ScreenAspectRatio.CB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 16f / 9f, 2))
            {
                AspectRatio = ScreenAspectRatio.DB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 5f / 3f, 2))
            {
                AspectRatio = ScreenAspectRatio.EB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 2f, 2))
            {
                AspectRatio = ScreenAspectRatio.FB;
                return;
            }

            // 37/18 is about 2.056 and 13/6 about 2.167, and both are checked only after 2:1 has
            // failed.
            if (NumberExtensions.RoughlyEquals(ar, 37f / 18f, 2))
            {
                AspectRatio = ScreenAspectRatio.GB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 13f / 6f, 2))
            {
                AspectRatio = ScreenAspectRatio.HB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 1.6f, 2))
            {
                AspectRatio = ScreenAspectRatio.IB;
                return;
            }

            AspectRatio = ScreenAspectRatio.AB;
        }

        private static void CalculateSafeArea(int width, int height, ISafeAreaProvider provider)
        {
            var rect = provider.GetPadding(width, height);
            // The provider's rect holds insets in device pixels; they are scaled to reference
            // units, and right and top are subtracted from the reference size to give edges.
            var s = (float) ReferenceWidth / width;
            // The horizontal factor is used for the vertical insets as well. With ReferenceWidth
            // 1136 on a 2272-wide screen, s is 0.5, so a 44-pixel left inset becomes 22 and a
            // 34-pixel bottom inset becomes 17.
            SafeArea = new EdgeRect(rect.Left * s, rect.Bottom * s, ReferenceWidth - rect.Right * s, ReferenceHeight - rect.Top * s);
        }

        /// <summary>
        /// This is the same reference-over-device factor that CalculateSafeArea applies to the
        /// insets.
        /// </summary>
        public static float Scale
        {
            get { return scale; }
            private set { scale = value; }
        }

        public static ScreenAspectRatio AspectRatio
        {
            get { return aspectRatio; }
            private set { aspectRatio = value; }
        }

        public static int Height
        {
            get { return height; }
            private set { height = value; }
        }

        public static int Width
        {
            get { return width; }
            private set { width = value; }
        }

        public static int ReferenceHeight
        {
            get { return referenceHeight; }
            private set { referenceHeight = value; }
        }

        [UsedImplicitly]
        public static float RightSafeArea
        {
            // Turns the right edge back into an inset. With ReferenceWidth 1136 and SafeArea.Right
            // 1114, the result is 22.
            get { return ReferenceWidth - SafeArea.Right; }
        }

        public static EdgeRect SafeArea
        {
            get { return safeArea; }
            private set { safeArea = value; }
        }

        public static int ReferenceWidth
        {
            get { return referenceWidth; }
            private set { referenceWidth = value; }
        }
    }
}
