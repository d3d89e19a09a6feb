using UnityEngine;
using System.Globalization;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class ColourHelpers
    {
        public static Color SetA (this Color color, float alpha)
        {
             // Returns a copy with one channel replaced; the source color is a value and stays
             // unchanged.
             return new Color(color.r, color.g, color.b, alpha);
        }

        public static Color SetB (this Color color, float blue)
        {
             return new Color(color.r, color.g, blue, color.a);
        }
        public static Color SetG (this Color color, float green)
        {
             return new Color(color.r, green, color.b, color.a);
        }
        public static Color SetR (this Color color, float red)
        {
             return new Color(red, color.g, color.b, color.a);
        }

        /// <summary>
        /// Converts hexadecimal string into a color.
        /// </summary>
        /// <param name="hex">The hexadecimal String (6 or 3 digits, optional leading #).</param>
        /// <returns>The Color constructed from the hexadecimal string, magenta for any other length.</returns>
        public static Color FromHex (string hex)
        {
            // Strips the leading hash before the length check.
            hex = StringHelpers.MustNotBeginWith (hex, '#');

            int r, g, b;

            if (hex.Length == 6) {
                // Non-hex characters make int.Parse throw; only a wrong length falls back to
                // magenta.
                r = int.Parse (hex.Substring (0, 2), NumberStyles.AllowHexSpecifier);
                g = int.Parse (hex.Substring (2, 2), NumberStyles.AllowHexSpecifier);
                b = int.Parse (hex.Substring (4, 2), NumberStyles.AllowHexSpecifier);
            }
            else if (hex.Length == 3) {
                // Each short digit is doubled, e.g. "f80" reads as ff, 88, 00.
                r = int.Parse (hex [0] + hex [0].ToString (), NumberStyles.AllowHexSpecifier);
                g = int.Parse (hex [1] + hex [1].ToString (), NumberStyles.AllowHexSpecifier);
                b = int.Parse (hex [2] + hex [2].ToString (), NumberStyles.AllowHexSpecifier);
            }
            else
                return Color.magenta;

            // Alpha is always 1 here.
            return new Color (r / 255f, g / 255f, b / 255f);
        }

        /// <summary>
        /// Returns a color using the rgb values.
        /// </summary>
        /// <remarks>Short hand for just dividing all values by 255.</remarks>
        /// <param name="r">Red</param>
        /// <param name="g">Green</param>
        /// <param name="b">Blue</param>
        /// <param name="a">Alpha</param>
        /// <returns>Color</returns>
        public static Color FromRGBA (float r, float g, float b, float a = 255f)
        {
            // Inputs are on a 0 to 255 scale, e.g. (255, 128, 0) gives about (1, 0.502, 0, 1);
            // values outside that range are not clamped.
            return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
        }

        /// <summary>
        /// Returns a random color!
        /// </summary>
        /// <returns>Color</returns>
        public static Color RandomColour ()
        {
            // Each channel is uniform in 0 to 1; alpha is 1.
            float r = Random.Range (0.0f, 1.0f);
            float g = Random.Range (0.0f, 1.0f);
            float b = Random.Range (0.0f, 1.0f);

            return new Color (r, g, b);
        }
    }
}
