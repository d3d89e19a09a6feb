/*
 * Builds and edits Unity colours. Hex strings and 0–255 channel values are scaled into the 0–1
 * floats that Color holds, and the setters return a new Color with one channel replaced.
 */
using System.Globalization;
using UnityEngine;

namespace Dalvitro.Unity.Extensions
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Reads "rrggbb" or "rrggbbaa", with or without a leading '#'; alpha is opaque when left
        /// out.
        /// </summary>
        public static Color FromHex(this string hex)
        {
            hex = hex.TrimStart('#');
            // Alpha is read from the seventh and eighth digits only when at least eight remain
            // after the '#' is trimmed; for example "#ff000080" gives a = 128, which becomes about
            // 0.502.
            byte a = hex.Length >= 8 ? byte.Parse(hex.Substring(6, 2), NumberStyles.HexNumber) : (byte)255;
            // The byte values pick the int overload. A string with fewer than six digits makes
            // Substring throw, and a non-hex digit makes byte.Parse throw.
            return FromRGBA(byte.Parse(hex.Substring(0, 2), NumberStyles.HexNumber),
                            byte.Parse(hex.Substring(2, 2), NumberStyles.HexNumber),
                            byte.Parse(hex.Substring(4, 2), NumberStyles.HexNumber),
                            a);
        }

        public static Color FromRGBA(int r, int g, int b, int a)
        {
            return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
        }

        public static Color FromRGBA(float r, float g, float b, float a)
        {
            // Floats are also read on the 0–255 scale: 255f gives 1 and 127.5f gives 0.5.
            return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
        }

        public static Color SetA(this Color color, float alpha)
        {
            return new Color(color.r, color.g, color.b, alpha);
        }

        public static Color SetR(this Color color, float red)
        {
            return new Color(red, color.g, color.b, color.a);
        }

        public static Color SetG(this Color color, float green)
        {
            return new Color(color.r, green, color.b, color.a);
        }

        public static Color WithAlpha(Color color, float alpha)
        {
            return color.SetA(alpha);
        }
    }
}
