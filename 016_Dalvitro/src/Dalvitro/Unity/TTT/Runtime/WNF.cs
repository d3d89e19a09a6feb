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
    public static class WNF
    {
        #region Static Fields

        private static float scale;

        private static IMF aspectRatio;

        private static int screenHeight;

        private static int screenWidth;

        private static int targetHeight;

        private static int targetWidth;

        #endregion

        #region Public Properties

        public static float JB
        {
            get { return scale; }
            private set { scale = value; }
        }

        public static IMF KB
        {
            get { return aspectRatio; }
            private set { aspectRatio = value; }
        }

        public static int LB
        {
            get { return screenHeight; }
            private set { screenHeight = value; }
        }

        public static int MB
        {
            get { return screenWidth; }
            private set { screenWidth = value; }
        }

        public static int NB
        {
            get { return targetHeight; }
            private set { targetHeight = value; }
        }

        public static int OB
        {
            get { return targetWidth; }
            private set { targetWidth = value; }
        }

        #endregion

        #region Static Methods

        [PublicAPI]
        public static void GB(int currentWidth, int currentHeight, bool limitResolution)
        {
            // Screen size is stored first because DetectAspectRatio and CalculateTargetResolution
            // both read it.
            MB = currentWidth;
            LB = currentHeight;
            // The aspect ratio must be set before the target resolution, since the target is
            // picked from KB.
            DetectAspectRatio(currentWidth, currentHeight);
            CalculateTargetResolution(limitResolution);
            // Scale is target width over screen width; for example, a 2436-wide screen with target
            // 2771 gives about 1.1375.
            JB = (float)OB / (float)MB;
        }

        private static void CalculateTargetResolution(bool limitResolution)
        {
            // High resolution is used when limitResolution is true or the screen is at least 1920
            // wide; otherwise every target is half size.
            var highResolution = limitResolution || !(MB < 1920);
            switch (KB)
            {
                case IMF.BB:
                    OB = highResolution ? 1920 : 960;
                    NB = highResolution ? 1280 : 640;
                    break;
                case IMF.CB:
                    OB = highResolution ? 2048 : 1024;
                    NB = highResolution ? 1536 : 768;
                    break;
                case IMF.DB:
                    OB = highResolution ? 2272 : 1136;
                    // 1278 and 639 keep the 2272 and 1136 widths at 16:9.
                    NB = highResolution ? 1278 : 639;
                    break;
                default:
                    // Unmatched ratios keep the screen's own shape: one side is pinned and the
                    // other is scaled to match.
                    var ratio = (float)MB / (float)LB;
                    float heightScale;
                    // Wider than 3:2 pins the height, so the width grows. For example, 2436x1125
                    // gives 1280 high and about 2771 wide.
                    if (ratio > 1.5f)
                    {
                        NB = highResolution ? 1280 : 640;
                        heightScale = (float)NB / (float)LB;
                        // The cast truncates, so the width can be one pixel under the exact
                        // product.
                        OB = (int)(heightScale * MB);
                        break;
                    }
                    // At 3:2 or narrower the width is pinned and the height follows.
                    OB = highResolution ? 1920 : 960;
                    var widthScale = (float)OB / (float)MB;
                    NB = (int)(widthScale * LB);
                    break;
            }
        }

        private static void DetectAspectRatio(int currentWidth, int currentHeight)
        {
            // Checks run in order 3:2, 4:3, 16:9, and the first match wins.
            var ratio = (float)currentWidth / (float)currentHeight;
            if (NumberExtensions.RoughlyEquals(ratio, 1.5f, 2))
            {
                KB = IMF.BB;
            }
            else if (NumberExtensions.RoughlyEquals(ratio, 1.3333334f, 2))
            {
                KB = IMF.CB;
            }
            else if (NumberExtensions.RoughlyEquals(ratio, 1.7777778f, 2))
            {
                KB = IMF.DB;
            }
            else
            {
                // AB is the fallback used by the default branch of CalculateTargetResolution.
                KB = IMF.AB;
            }
        }
        #endregion
    }
}
