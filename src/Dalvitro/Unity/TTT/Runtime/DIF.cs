using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Neither constructor stores anything, so the string argument has no effect.
    /// </summary>
    [AIF]
    public sealed class DIF : Attribute
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DIF" /> class.
        /// </summary>
        public DIF()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DIF" /> class.
        /// </summary>
        /// <param name="anonymousProperty">The anonymous property.</param>
        public DIF(string anonymousProperty)
        {
        }
    }
}
