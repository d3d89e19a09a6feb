using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Marks a member that is public API, used from outside this library.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class RF : Attribute
    {
    }
}
