/*
 * Float power and square root, both passed straight to Unity's Mathf.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class LBG
    {
        public static float Pow(float value, float power)
        {
            return Mathf.Pow(value, power);
        }

        public static float Sqrt(float power)
        {
            return Mathf.Sqrt(power);
        }
    }
}
