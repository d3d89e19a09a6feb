/*
 * Thin float wrappers that forward Pow and Sqrt directly to Unity's Mathf.
 */
using UnityEngine;

namespace Lanrimex.Unity.Core
{
    public static class YMathf
    {
        public static float Pow(float f, float p)
        {
            return Mathf.Pow(f, p);
        }

        public static float Sqrt(float f)
        {
            return Mathf.Sqrt(f);
        }
    }
}
