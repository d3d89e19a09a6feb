using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using JetBrains.Annotations;

namespace Lanrimex.Core.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Detokenises a string using the provided character as a token delimiter.
        /// </summary>
        /// <param name="input">String to detokenise.</param>
        /// <param name="token">Character to use as the detokenisation token.</param>
        /// <returns>Array of strings parsed from the input string.</returns>
        public static string[] Detokenise(this string input, char token)
        {
            // Null and empty input both return an empty array rather than throwing.
            if (input.IsNullOrEmpty())
            {
                return new string[] { };
            }

            // Escaped so delimiters such as '.' or '|' match literally in both patterns.
            var sep = Regex.Escape(token.ToString());
            // A field ends at a single delimiter or at the end of input. A doubled delimiter is an
            // escaped literal and stays inside the field. With ',', the input "a,b,,c,d" matches
            // "a,", "b,,c," and "d". The pattern goes through Fill, so it must hold no other
            // braces.
            var matches = Regex.Matches(input, ".+?(?<!{0})({0}|({0}*$))(?!{0})".Fill(sep));

            var output = new string[matches.Count];
            for (var i = 0; i < matches.Count; ++i)
            {
                // Removes the single closing delimiter and halves doubled runs, so the example
                // yields "a", "b,c" and "d".
                output[i] = Regex.Replace(matches[i].Value, "{0}+".Fill(sep), m =>
                {
                    var matchLength = m.Value.Length;
                    return matchLength == 1 ? string.Empty : new string(token, matchLength / 2);
                });
            }
            return output;
        }

        /// <summary>
        /// Faster, short-hand version of string.Format.
        /// </summary>
        /// <param name="format">Format string.</param>
        /// <param name="args">Objects to inject into string.</param>
        /// <returns>Formatted string.</returns>
        public static string Fill(this string format, params object[] args)
        {
            // Throws FormatException when a placeholder has no matching argument, e.g.
            // "{1}".Fill(x).
            return string.Format(format, args);
        }

        /// <summary>
        /// Converts a hex string into a byte array.
        /// </summary>
        /// <param name="hex">Hex string to convert.</param>
        /// <returns>Translated byte array.</returns>
        public static byte[] FromHexToByteArray(this string hex)
        {
            var length = hex.Length;
            // Every byte needs exactly two digits, so empty and odd-length input is rejected. A
            // null string throws on Length.
            if (length == 0 || length % 2 != 0)
            {
                throw new InvalidDataException("Hex string is invalid length.");
            }

            var bytesCount = length / 2;
            var bytes = new byte[bytesCount];
            for (var i = 0; i < bytesCount; i++)
            {
                // The first digit of each pair is the high nibble: "1F" gives (1 << 4) | 15 = 31.
                char hex1 = hex[(i * 2)], hex2 = hex[(i * 2) + 1];
                byte value;
                if (hex1 >= '0' && hex1 <= '9')
                {
                    value = (byte)((hex1 - '0') << 4);
                }
                else if (hex1 >= 'a' && hex1 <= 'f')
                {
                    value = (byte)((hex1 - 'a' + 10) << 4);
                }
                else if (hex1 >= 'A' && hex1 <= 'F')
                {
                    value = (byte)((hex1 - 'A' + 10) << 4);
                }
                else
                {
                    throw new InvalidDataException("Invalid digits found in hex string.");
                }
                // Both digit cases are accepted; any other character throws, so "0x" prefixes and
                // spaces are rejected.
                if (hex2 >= '0' && hex2 <= '9')
                {
                    value |= (byte)((hex2 - '0'));
                }
                else if (hex2 >= 'a' && hex2 <= 'f')
                {
                    value |= (byte)((hex2 - 'a' + 10));
                }
                else if (hex2 >= 'A' && hex2 <= 'F')
                {
                    value |= (byte)((hex2 - 'A' + 10));
                }
                else
                {
                    throw new InvalidDataException("Invalid digits found in hex string.");
                }
                bytes[i] = value;
            }

            return bytes;
        }

        /// <summary>
        /// Convenience method to determine whether a string is null or empty.
        /// </summary>
        /// <param name="format">String to test.</param>
        /// <returns>True if the string is null or empty, otherwise false.</returns>
        public static bool IsNullOrEmpty(this string format)
        {
            return string.IsNullOrEmpty(format);
        }

        /// <summary>
        /// Convenience method to return the UTF8 byte encoding of a string.
        /// </summary>
        /// <param name="s">String to encode.</param>
        /// <returns>UTF8 encoded bytes.</returns>
        [PublicAPI]
        public static byte[] ToUtf8Bytes(this string s)
        {
            // The result carries no byte-order mark. A null string throws ArgumentNullException.
            return Encoding.UTF8.GetBytes(s);
        }
    }
}
