using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Derives from GIF without passing a base path, so BasePath is always null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class PIF : GIF
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="PIF" /> class.
        /// </summary>
        public PIF()
        {
        }
    }
}
