/*
 * Member-less marker attribute for classes and methods.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class NIF : Attribute
    {
    }
}
