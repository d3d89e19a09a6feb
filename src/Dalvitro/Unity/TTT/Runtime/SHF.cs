using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Takes one THF value at construction, which the private setter keeps fixed afterwards.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    public sealed class SHF : Attribute
    {
        /// <summary>
        ///     Set the value
        /// </summary>
        /// <param name="conditionType">type of the condition</param>
        public SHF(THF conditionType)
        {
            ConditionType = conditionType;
        }

        /// <summary>
        ///     Gets the condition parameter value
        /// </summary>
        /// <value>
        ///     The condition parameter value.
        /// </value>
        public THF ConditionType { get; private set; }
    }
}
