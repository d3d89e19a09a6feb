using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    ///     An attributes used to annotated type for base class inheritance.
    /// </summary>
    [YHF(typeof(Attribute))]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class YHF : Attribute
    {
        /// <summary>
        ///     Set the value
        /// </summary>
        /// <param name="type">the base type</param>
        public YHF(Type type)
        {
            // Each instance holds exactly one type; several base types come from applying the
            // attribute more than once, which AllowMultiple permits.
            BaseTypes = new[] { type };
        }

        public Type[] BaseTypes { get; private set; }
    }
}
