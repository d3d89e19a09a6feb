using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Neither constructor passes a base path to GIF, whose setter is private, so BasePath is
    /// always null here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class IIF : GIF
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="IIF" /> class.
        /// </summary>
        [ZHF]
        public IIF()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="IIF" /> class.
        /// </summary>
        /// <param name="anonymousProperty">The anonymous property.</param>
        public IIF(string anonymousProperty)
        {
            AnonymousProperty = anonymousProperty;
        }

        /// <summary>
        ///     Gets the anonymous property.
        /// </summary>
        /// <value>
        ///     The anonymous property.
        /// </value>
        [ZHF]
        public string AnonymousProperty { get; private set; }
    }
}
