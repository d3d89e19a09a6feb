using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     An attribute applied for an anonymous property definition.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class HIF : Attribute
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="HIF" /> class.
        /// </summary>
        public HIF()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="HIF" /> class.
        /// </summary>
        /// <param name="anonymousProperty">The anonymous property.</param>
        public HIF(string anonymousProperty)
        {
            // The name is fixed at construction and stays null when the parameterless constructor
            // is used.
            AnonymousProperty = anonymousProperty;
        }

        /// <summary>
        ///     Set a custom name on the marked property of class
        /// </summary>
        /// <value>
        ///     The anonymous property.
        /// </value>
        [ZHF]
        public string AnonymousProperty { get; private set; }
    }
}
