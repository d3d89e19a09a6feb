using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A Method used for anotation
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor, AllowMultiple = false, Inherited = true)]
    public sealed class PHF : Attribute
    {
        /// <summary>
        ///  Set the value
        /// </summary>
        /// <param name="formatParameterName">format parameter to use</param>
        public PHF(string formatParameterName)
        {
            // The name is stored as given, null included, and cannot change afterwards.
            FormatParameterName = formatParameterName;
        }

        /// <summary>
        ///     Gets the name of the format parameter.
        /// </summary>
        /// <value>
        ///     The name of the format parameter.
        /// </value>
        [ZHF]
        public string FormatParameterName { get; private set; }
    }
}
