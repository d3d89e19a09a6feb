using JetBrains.Annotations;
using Lanrimex.Core.Extensions;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Static screen metrics; every property stays at its default until HB has run.
    /// </summary>
    [UsedImplicitly]
    public static class NBG
    {
        private static float scale;
        private static SZF aspectRatio;
        private static int height;
        private static int width;
        private static int referenceHeight;
        private static MBG safeArea;
        private static int referenceWidth;

        /// <summary>
        /// HB must run before reading any property, and again whenever the screen size changes.
        /// </summary>
        [UsedImplicitly]
        public static void HB(int screenWidth, int screenHeight, bool hasNotch, XAG provider)
        {
            OB = screenWidth;
            NB = screenHeight;

            // Order matters: the reference size depends on the detected ratio in MB, and the safe
            // area depends on the reference size.
            DetectAspectRatio(screenWidth, screenHeight);
            CalculateReferenceSize(hasNotch);
            CalculateSafeArea(screenWidth, screenHeight, provider);

            // Scale from device pixels to the reference width, e.g. a 960 reference width on a
            // 1920 pixel screen gives 0.5.
            LB = (float) SB / OB;
        }

        private static void CalculateReferenceSize(bool hasNotch)
        {
            // Notched devices and screens at least 1920 pixels wide use the doubled reference
            // sizes.
            var alt = hasNotch || OB >= 1920;

            switch (MB)
            {
                case SZF.BB:
                    SB = alt ? 1920 : 960;
                    PB = alt ? 1280 : 640;
                    break;
                case SZF.CB:
                    SB = alt ? 2048 : 1024;
                    PB = alt ? 1536 : 768;
                    break;
                case SZF.DB:
                    SB = alt ? 2272 : 1136;
                    PB = alt ? 1278 : 639;
                    break;
                // Ratios with no fixed size keep one reference side fixed and derive the other
                // from the screen, e.g. 2400x1080 gives 640 high and (640/1080)*2400 = 1422 wide.
                default:
                    var ratio = (float) OB / NB;

                    if (ratio > 1.5f)
                    {
                        PB = alt ? 1280 : 640;

                        var ar = (float) PB / NB;
                        SB = (int) (ar * OB);
                    }
                    else
                    {
                        SB = alt ? 1920 : 960;

                        var ar = (float) SB / OB;
                        PB = (int) (ar * NB);
                    }
                    break;
            }
        }

        /// <summary>
        /// Checks run in order and the first match within two digits wins, so 1.6 is only reached
        /// when none of the earlier ratios match; any other ratio falls back to SZF.AB.
        /// </summary>
        private static void DetectAspectRatio(int width, int height)
        {
            var ar = width / (float) height;

            if (NumberExtensions.RoughlyEquals(ar, 3f / 2f, 2))
            {
                MB = SZF.BB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 4f / 3f, 2))
            {
                MB = SZF.CB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 16f / 9f, 2))
            {
                MB = SZF.DB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 5f / 3f, 2))
            {
                MB = SZF.EB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 2f, 2))
            {
                MB = SZF.FB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 37f / 18f, 2))
            {
                MB = SZF.GB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 13f / 6f, 2))
            {
                MB = SZF.HB;
                return;
            }

            if (NumberExtensions.RoughlyEquals(ar, 1.6f, 2))
            {
                MB = SZF.IB;
                return;
            }

            MB = SZF.AB;
        }

        private static void CalculateSafeArea(int width, int height, XAG provider)
        {
            var rect = provider.CB(width, height);
            // The provider's rect holds insets in device pixels; they are scaled to reference
            // units, and right and top are subtracted from the reference size to give edges.
            var s = (float) SB / width;
            RB = new MBG(rect.JB * s, rect.NB * s, SB - rect.LB * s, PB - rect.GB * s);
        }

        public static float LB
        {
            get { return scale; }
            private set { scale = value; }
        }

        public static SZF MB
        {
            get { return aspectRatio; }
            private set { aspectRatio = value; }
        }

        public static int NB
        {
            get { return height; }
            private set { height = value; }
        }

        public static int OB
        {
            get { return width; }
            private set { width = value; }
        }

        public static int PB
        {
            get { return referenceHeight; }
            private set { referenceHeight = value; }
        }

        /// <summary>
        /// Distance from the safe area's right edge to the reference width.
        /// </summary>
        [UsedImplicitly]
        public static float QB
        {
            get { return SB - RB.LB; }
        }

        public static MBG RB
        {
            get { return safeArea; }
            private set { safeArea = value; }
        }

        public static int SB
        {
            get { return referenceWidth; }
            private set { referenceWidth = value; }
        }
    }
}
