namespace Dalvitro.Unity.TTT.Runtime
{
    #region Using Directives

    using UnityEngine;

    #endregion

    /// <summary>
    ///     The math class contains methods that can be specific to game mechanics.
    /// </summary>
    public static class GameMath
    {
        #region Static Methods

        /// <summary>
        ///     Float power function implemented by Unity.
        /// </summary>
        /// <param name="base">
        ///     The base.
        /// </param>
        /// <param name="power">
        ///     The power.
        /// </param>
        /// <returns>
        ///     The <see cref="float" /> value.
        /// </returns>
        public static float Pow(float @base, float power)
        {
            // This is a thin wrapper, so Mathf.Pow's handling of negative bases and fractional
            // powers applies unchanged.
            return UnityEngine.Mathf.Pow(@base, power);
        }

        /// <summary>
        ///     Square root function implemented by Unity.
        /// </summary>
        /// <param name="f">
        ///     The <see langword="float" /> value.
        /// </param>
        /// <returns>
        ///     The square root of the <see langword="float" /> value.
        /// </returns>
        public static float Sqrt(float f)
        {
            // Mathf.Sqrt returns NaN for negative input and does not throw.
            return UnityEngine.Mathf.Sqrt(f);
        }
        #endregion
    }
}
