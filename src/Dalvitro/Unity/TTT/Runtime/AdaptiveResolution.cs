/*
 * Computes a target resolution from the screen size, plus Scale, the ratio of target width to
 * screen width, and stores them in static properties for other code to read. Initialise is the
 * entry point: it records the screen size, classifies the aspect ratio, picks targets for that
 * class and then derives Scale. The state is shared static data that each call overwrites, and
 * reads before the first call return default values.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    #region Using Directives

    using JetBrains.Annotations;
    using Lanrimex.Core.Extensions;
    using UnityEngine;

    #endregion

    /// <summary>
    ///     Provides resolution utility methods for handling adaptive screen reizing.
    /// </summary>
    [PublicAPI]
    public static class AdaptiveResolution
    {
        #region Static Fields

        private static float scale;

        private static ResolutionAspectRatio aspectRatio;

        private static int screenHeight;

        private static int screenWidth;

        private static int targetHeight;

        private static int targetWidth;

        #endregion

        #region Public Properties

        /// <summary>
        /// Each property has a private setter, so only Initialise and its helpers change these
        /// values.
        /// </summary>
        public static float Scale
        {
            get { return scale; }
            private set { scale = value; }
        }

        public static ResolutionAspectRatio AspectRatio
        {
            get { return aspectRatio; }
            private set { aspectRatio = value; }
        }

        public static int ScreenHeight
        {
            get { return screenHeight; }
            private set { screenHeight = value; }
        }

        public static int ScreenWidth
        {
            get { return screenWidth; }
            private set { screenWidth = value; }
        }

        public static int TargetHeight
        {
            get { return targetHeight; }
            private set { targetHeight = value; }
        }

        public static int TargetWidth
        {
            get { return targetWidth; }
            private set { targetWidth = value; }
        }

        #endregion

        #region Static Methods

        [PublicAPI]
        public static void Initialise(int currentWidth, int currentHeight, bool limitResolution)
        {
            ScreenWidth = currentWidth;
            ScreenHeight = currentHeight;
            // The aspect ratio must be set before the target resolution, since the target is
            // picked from AspectRatio.
            DetectAspectRatio(currentWidth, currentHeight);
            CalculateTargetResolution(limitResolution);
            // Worked example: 1920x1080 classifies as DB and counts as high resolution, so
            // TargetWidth is 2272 and Scale is 2272/1920, about 1.18.
            Scale = (float)TargetWidth / ScreenWidth;
        }

        private static void CalculateTargetResolution(bool limitResolution)
        {
            // Targets double when limitResolution is true or the screen is at least 1920 wide; for
            // example, 1280 wide with limitResolution false gives the low set.
            var highResolution = limitResolution || !(ScreenWidth < 1920);
            switch (AspectRatio)
            {
                case ResolutionAspectRatio.BB:
                    TargetWidth = highResolution ? 1920 : 960;
                    TargetHeight = highResolution ? 1280 : 640;
                    break;
                case ResolutionAspectRatio.CB:
                    TargetWidth = highResolution ? 2048 : 1024;
                    TargetHeight = highResolution ? 1536 : 768;
                    break;
                case ResolutionAspectRatio.DB:
                    TargetWidth = highResolution ? 2272 : 1136;
                    TargetHeight = highResolution ? 1278 : 639;
                    break;
                default:
                    // Unmatched ratios keep the screen's own shape: a ratio wider than 3:2 fixes
                    // the height, otherwise the width is fixed, and the other side is scaled by
                    // the same factor and truncated to int.
                    var ratio = (float)ScreenWidth / ScreenHeight;
                    float heightScale;
                    if (ratio > 1.5f)
                    {
                        // For example, 2560x1080 gives height 1280, factor 1280/1080 ≈ 1.185 and
                        // width (int)3034.07 = 3034.
                        TargetHeight = highResolution ? 1280 : 640;
                        heightScale = (float)TargetHeight / ScreenHeight;
                        TargetWidth = (int)(heightScale * ScreenWidth);
                        break;
                    }
                    // For example, 1280x1024 gives the low set: width 960, factor 0.75, height
                    // 768.
                    TargetWidth = highResolution ? 1920 : 960;
                    var widthScale = (float)TargetWidth / ScreenWidth;
                    TargetHeight = (int)(widthScale * ScreenHeight);
                    break;
            }
        }

        private static void DetectAspectRatio(int currentWidth, int currentHeight)
        {
            var ratio = (float)currentWidth / currentHeight;
            // Only ratios that RoughlyEquals matches to 3:2, 4:3 or 16:9 get a named class;
            // anything else becomes AB, which the default branch of CalculateTargetResolution
            // handles.
            if (NumberExtensions.RoughlyEquals(ratio, 1.5f, 2))
            {
                AspectRatio = ResolutionAspectRatio.BB;
            }
            else if (NumberExtensions.RoughlyEquals(ratio, 1.3333334f, 2))
            {
                AspectRatio = ResolutionAspectRatio.CB;
            }
            else if (NumberExtensions.RoughlyEquals(ratio, 1.7777778f, 2))
            {
                AspectRatio = ResolutionAspectRatio.DB;
            }
            else
            {
                AspectRatio = ResolutionAspectRatio.AB;
            }
        }
        #endregion
    }
}
