using System;
using Dalvitro.Unity.Extensions;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.Widgets
{
    /// <summary>
    /// Static helpers that map layout values authored for a 960x640 design onto the detected target
    /// size and aspect ratio. Both are read once from YScreen and cached, so a later resize is not
    /// seen.
    /// </summary>
    public static class Resolution
    {
        /// <summary>
        /// The static constructor forces TargetSize to be computed when the class is first touched,
        /// so it is fixed from then on.
        /// </summary>
        static Resolution()
        {
            resolution = "{0}x{1}".Fill(TargetSize.Width, TargetSize.Height);
        }

        /// <summary>
        /// The resolution being targeted, based on the longest dimension of the screen.
        /// </summary>
        public static Size TargetSize
        {
            get
            {
                // Only the longer side counts, so portrait and landscape give the same target. For
                // example, 1136x640 gives 960x640 and 2208x1242 gives 1920x1280.
                if (!targetSize.HasValue)
                {
                    int widthPixels = YScreen.width;
                    int heightPixels = YScreen.height;

                    int longestDimension = widthPixels > heightPixels ? widthPixels : heightPixels;

                    // Any screen whose longest side is under 1920 pixels uses the small target,
                    // even when it is only slightly smaller.
                    if (longestDimension < 1920)
                    {
                        targetSize = new Size(960, 640);
                    }
                    else
                    {
                        targetSize = new Size(1920, 1280);
                    }
                }

                return targetSize.Value;
            }
        }

        private static AspectRatio AspectRatio
        {
            get
            {
                if (!ratio.HasValue)
                {
                    // The ratio is width over height, so a portrait screen gives a value below 1.
                    // None of the cases below match such a value, and it falls through to _3to2.
                    float aspectRatio = YScreen.width / (float)YScreen.height;

                    // The checks run in order and the first match wins. The looser checks (the
                    // ones with an extra argument) are placed before the closer ratios they could
                    // otherwise swallow.
                    if (aspectRatio.RoughlyEquals(1.5f))
                    {
                        ratio = AspectRatio._3to2;
                    }
                    else if (aspectRatio.RoughlyEquals(1.43333341f, 2))
                    {
                        ratio = AspectRatio._43to3;
                    }
                    else if (aspectRatio.RoughlyEquals(1.33333337f, 1))
                    {
                        ratio = AspectRatio._4to3;
                    }
                    else if (aspectRatio.RoughlyEquals(1.77777779f))
                    {
                        ratio = AspectRatio._16to9;
                    }
                    else if (aspectRatio.RoughlyEquals(1.66666663f))
                    {
                        ratio = AspectRatio._15to9;
                    }
                    else if (aspectRatio.RoughlyEquals(2.0f))
                    {
                        ratio = AspectRatio._18to9;
                    }
                    else if (aspectRatio.RoughlyEquals(2.055556f))
                    {
                        ratio = AspectRatio._185to9;
                    }
                    else if (aspectRatio.RoughlyEquals(2.16666675f))
                    {
                        ratio = AspectRatio._195to9;
                    }
                    else if (aspectRatio.RoughlyEquals(1.6f))
                    {
                        ratio = AspectRatio._16to10;
                    }
                    else
                    {
                        // An unknown ratio is treated as 3:2, the same as the design size of
                        // 960x640.
                        ratio = AspectRatio._3to2;
                    }
                }

                return ratio.Value;
            }
        }

        /// <summary>
        /// Maps a design-space x onto the target and centres it horizontally. For example, on a
        /// 2048-wide screen with a 1920 target, 100 becomes 100 * 2 + 64 = 264.
        /// </summary>
        public static float AutoPositionX(float _960x640)
        {
            // half of the difference between the screen's width and the target width, in pixels
            float halfWidthDifference = ((YScreen.width - TargetSize.Width) / 2f);

            // the multiplier to apply to the _960x640 point to translate it to the target resolution
            float multiplier = 1f;

            // Only the large target scales. At 960x640 the value is kept as is, apart from the
            // centring offset.
            if (TargetSize.Width == 1920)
            {
                if (AspectRatio == AspectRatio._43to3)
                {
                    multiplier = 2.4875f;
                }
                else
                {
                    multiplier = 2;
                }
            }

            return _960x640 * multiplier + halfWidthDifference;
        }

        /// <summary>
        /// Maps a design-space y onto the target. There is no centring offset here. 4:3 screens are
        /// shifted down by 64 design pixels before scaling, so 10 becomes (10 + 64) * 2 = 148 at
        /// the large target.
        /// </summary>
        public static float AutoPositionY(float _960x640)
        {
            float adjustY = 0f;
            float multiplier = 1f;

            if (AspectRatio == AspectRatio._4to3)
            {
                adjustY = 64;
            }

            if (TargetSize.Width == 1920)
            {
                if (AspectRatio == AspectRatio._43to3)
                {
                    multiplier = 2.60625f;
                }
                else
                {
                    multiplier = 2;
                }
            }

            return (_960x640 + adjustY) * multiplier;
        }

        /// <summary>
        /// Scales a design-space length: doubled at 1920x1280 and unchanged otherwise. The aspect
        /// ratio is ignored.
        /// </summary>
        public static float AutoScaleX(this float _960x640)
        {
            float multiplier = 1f;

            if (TargetSize.Equals(new Size(1920, 1280)))
            {
                multiplier = 2;
            }

            return _960x640 * multiplier;
        }

        /// <summary>
        /// Vertical scale is always the same as horizontal, which keeps proportions uniform.
        /// </summary>
        public static float AutoScaleY(this float _960x640)
        {
            return AutoScaleX(_960x640);
        }

        /// <summary>
        /// Returns the appropriate value based on the resolution being targeted.
        /// 
        /// Example:
        /// 
        /// GUIStyle rowStyle = AAA<GUIStyle>.B("row").Switch(style, resolution960x640: "row9", resolution1024x768: "row10", resolution2048x1536: "row20");
        /// </summary>
        /// <returns>The switch.</returns>
        /// <param name="_960x640">_960x640.</param>
        /// <param name="_1024x768">_1024x768.</param>
        /// <param name="_2048x1536">_2048x1536.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static T Switch<T>(T _960x640, T _1024x768, T _2048x1536)
        {
            // TargetSize only ever produces 960x640 or 1920x1280, so the 1024x768 branch is never
            // reached with the current rules.
            if (TargetSize.Equals(new Size(960, 640)))
            {
                return _960x640;
            }
            else if (TargetSize.Equals(new Size(1024, 768)))
            {
                return _1024x768;
            }
            else if (TargetSize.Equals(new Size(1920, 1280)))
            {
                return _2048x1536;
            }
            else
            {
                return _960x640;
            }
        }

        /// <summary>
        /// Returns the appropriate value based on the aspect ratio being targeted.
        /// 
        /// Example:
        /// 
        /// GUIStyle rowStyle = AAA<GUIStyle>.B("row").SwitchAR(style, _3to2: "row9", _4to3: "row10");
        /// </summary>
        /// <returns>The switchA.</returns>
        /// <param name="_3to2">_3to2.</param>
        /// <param name="_4to3">_4to3.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static T SwitchAR<T>(T _3to2, T _4to3)
        {
            // 16:9 counts as the 3:2 layout and 43:3 counts as 4:3. Every other ratio also falls
            // back to the 3:2 value.
            switch (AspectRatio)
            {
                case AspectRatio._3to2:
                case AspectRatio._16to9:
                    return _3to2;
                case AspectRatio._4to3:
                case AspectRatio._43to3:
                    return _4to3;
                default:
                    return _3to2;
            }
        }

        /// <summary>
        /// Determines what swith-ar scenario to choose between based on the
        /// aspect ratio. All parameters except the default are optional, and
        /// can be provided successively if your design calls for it.
        /// 
        /// While the _3to2, _4to3, and _18to9 parameters are in theory the only ones
        /// required, it is always better to provide the closest defined value as a 
        /// default for each aspect ratio. Based on the graphic of some setting, a
        /// 720x1280 image could be used as the default, with a 1280x720
        /// image for _3to2 and _4to3, resulting in the right images being
        /// selected for the 3 major aspect ratios, with reasonable defaults for the 
        /// others (which are not far off, and just a fallback anyway).
        /// </summary>
        /// <returns>The switchA.</returns>
        /// <param name="_3to2">_3to2.</param>
        /// <param name="_4to3">_4to3.</param>
        /// <param name="_16to9">_16to9.</param>
        /// <param name="_15to9">_15to9.</param>
        /// <param name="_18to9">_18to9.</param>
        /// <param name="_185to9">_185to9.</param>
        /// <param name="_195to9">_195to9.</param>
        /// <param name="_16to10">_16to10.</param>
        /// <param name="_wides">All of the 16:9 variants.</param>
        /// <param name="_43to3">_43to3.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
		public static T SwitchAR<T>(T _default, T? _3to2 = null, T? _4to3 = null, T? _16to9 = null, T? _15to9 = null, T? _18to9 = null, T? _185to9 = null, T? _195to9 = null, T? _16to10 = null, T? _wides = null, T? _43to3 = null) where T : struct
        {
			// The most specific non-null value wins. The wide ratios fall back through _wides and
			// then _default. 43:3 falls back through _4to3 and then _default. 16:10 and 3:2 go
			// straight to _default.
			switch (AspectRatio) 
            {
            case AspectRatio._3to2:
                return _3to2 ?? _default;
            case AspectRatio._4to3:
                return _4to3 ?? _default;
            case AspectRatio._16to9:
                return _16to9 ?? _wides ?? _default;
            case AspectRatio._15to9:
                return _15to9 ?? _wides ?? _default;
            case AspectRatio._18to9:
                return _18to9 ?? _wides ?? _default;
            case AspectRatio._185to9:
                return _185to9 ?? _wides ?? _default;
            case AspectRatio._195to9:
                return _195to9 ?? _wides ?? _default;
            case AspectRatio._16to10:
                return _16to10 ?? _default;
            case AspectRatio._43to3:
                return _43to3 ?? _4to3 ?? _default;
            default:
                return _default;
            }
        }

        /// <summary>
        /// Kept as the "WxH" text of the target, built once in the static constructor.
        /// </summary>
        private static readonly string resolution;
        private static AspectRatio? ratio;
        private static Size? targetSize;
    }
}
