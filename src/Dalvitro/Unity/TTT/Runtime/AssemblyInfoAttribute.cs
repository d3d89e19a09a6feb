/*
 * Declares an internal attribute that accepts one string and keeps nothing.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Without AttributeUsage, it may be applied to any target, once per target.
    /// </summary>
    class AssemblyInfoAttribute : Attribute {
        public AssemblyInfoAttribute(String str)
        {
        }

    }
}
