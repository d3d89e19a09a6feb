/*
 * Turns short, ushort, uint and float values into byte arrays, joins byte arrays end to end, and
 * copies a slice out of any array. CombineWithArrays puts the single byte in a one-element array
 * ahead of the others and hands the lot to Combine. Pow wraps Math.Pow for an int base.
 */
using System;

namespace Lanrimex.Core.Extensions
{
    /// <summary>
    /// Byte forms used by the multiplayer serialisers; values keep BitConverter's machine byte
    /// order, which the readers expect.
    /// </summary>
    public static class BitConverterExtensions
    {
        public static byte[] GetBytes(this short value)
        {
            return BitConverter.GetBytes(value);
        }

        public static byte[] GetBytes(this ushort value)
        {
            return BitConverter.GetBytes(value);
        }

        public static byte[] GetBytes(this uint value)
        {
            return BitConverter.GetBytes(value);
        }

        public static byte[] GetBytes(this float value)
        {
            return BitConverter.GetBytes(value);
        }

        /// <summary>
        /// The int is widened to double, so 2.Pow(0.5) gives about 1.414, not a whole number.
        /// </summary>
        public static double Pow(this int value, double power)
        {
            return Math.Pow(value, power);
        }

        /// <summary>
        /// The byte first, then each array in order.
        /// </summary>
        public static byte[] CombineWithArrays(this byte first, params byte[][] arrays)
        {
            // Sized one past the arrays so slot 0 holds the single byte; first 1 with arrays {2,3}
            // and {4} gives {1,2,3,4}.
            var all = new byte[arrays.Length + 1][];
            all[0] = new[] { first };
            arrays.CopyTo(all, 1);
            return all.Combine();
        }

        public static byte[] Combine(this byte[][] arrays)
        {
            // The first pass sums the lengths so the result is allocated once; a null inner array
            // throws here.
            var length = 0;
            foreach (var array in arrays)
                length += array.Length;

            var result = new byte[length];
            var index = 0;
            foreach (var array in arrays)
            {
                array.CopyTo(result, index);
                index += array.Length;
            }
            return result;
        }

        public static T[] Take<T>(this T[] array, int index, int count)
        {
            // Array.Copy throws when index plus count runs past the source; {5,6,7,8}.Take(1, 2)
            // gives {6,7}.
            var result = new T[count];
            Array.Copy(array, index, result, 0, count);
            return result;
        }
    }
}
