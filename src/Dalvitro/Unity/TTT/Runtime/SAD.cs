#region

using UnityEngine;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class SAD
    {
        /// <summary>
        /// Maps intensity onto a red-to-green ramp. At or below 0.5 red stays 1 and green rises as
        /// intensity*2; above 0.5 green stays 1 and red falls: 0.25 gives (1, 0.5), 0.75 gives
        /// (0.5, 1).
        /// </summary>
        public static Color AB(this float intensity)
        {
            const float stepDownWindow = 0.5f;

            // The input goes through Numeric.UnitScaleToRange with -0.3f and 1f before the ramp is applied.
            float constrained = Numeric.UnitScaleToRange(intensity, -0.3f, 1f);

            float red = constrained > stepDownWindow ? 1f - ((constrained - stepDownWindow)*2f) : 1f;
            float green = constrained > stepDownWindow ? 1f : constrained*2f;

            return new Color(red, green, 0f, 1f);
        }
    }
}
