/*
 * Provides copy-based array helpers. Take, TrimLeft and Add return new arrays, Update writes into
 * the given array and returns that same array, and ToHexString formats bytes as lowercase hex.
 */
using System;

namespace Lanrimex.Core.Extensions
{
    public static class ArrayExtensions
    {
        /// <summary>
        /// Array.Copy throws if count exceeds array.Length; for example, Take of {1,2,3} with 2
        /// gives {1,2}.
        /// </summary>
        public static T[] Take<T>(this T[] array, int count)
        {
            var result = new T[count];
            Array.Copy(array, result, count);
            return result;
        }

        /// <summary>
        /// Drops the first count items, so {1,2,3,4} with 2 gives {3,4}; a count above the length
        /// makes the array size negative and throws.
        /// </summary>
        public static T[] TrimLeft<T>(this T[] array, int count)
        {
            var result = new T[array.Length - count];
            Array.Copy(array, count, result, 0, result.Length);
            return result;
        }

        public static T[] Add<T>(this T[] array, T[] other)
        {
            var result = new T[array.Length + other.Length];
            array.CopyTo(result, 0);
            other.CopyTo(result, array.Length);
            return result;
        }

        public static T[] Update<T>(this T[] array, int start, T[] values)
        {
            // Mutates the input in place, so the values must fit from start to the end of the
            // array.
            Array.Copy(values, 0, array, start, values.Length);
            return array;
        }

        public static string ToHexString(this byte[] bytes)
        {
            // Convert.ToHexString gives uppercase, so the result is lowered; for example, {0xAB,
            // 0x01} becomes ab01.
            return Convert.ToHexString(bytes).ToLowerInvariant();
        }
    }
}
