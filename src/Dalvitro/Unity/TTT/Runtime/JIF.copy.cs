using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Same shape as HIF: the name is fixed at construction and stays null with the parameterless
    /// constructor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class JIF : Attribute
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="JIF" /> class.
        /// </summary>
        public JIF()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="JIF" /> class.
        /// </summary>
        /// <param name="anonymousProperty">The anonymous property.</param>
        public JIF(string anonymousProperty)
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
